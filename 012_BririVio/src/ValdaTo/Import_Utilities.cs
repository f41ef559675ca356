/*
 * Reads delimited text imports and checks them against MySQL column definitions, then turns the
 * resulting log into HTML-flavoured report tables. DetermineDelimiterAndFieldCount picks comma or
 * tab by checking that lines carry the same delimiter count. TextToDatatable then loads the lines
 * into a string DataTable that also carries the createLogDT columns. LoadFieldDefsFromTables reads
 * column types from information_schema, and IsFieldValid with DataFitsField tests each value
 * against them, while HeaderFieldFuzzyMatch proposes a target field for each file header.
 * LogWithDefaults appends log rows, and ProcessLogDTForReporting turns the log into per-file
 * counts and display-ready tables; GetNextString is the shared quote-aware tokenizer, driven by
 * the static line_endings and directory lists.
 */
using GalmeNia;
using TelmeLio;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;

namespace ValdaTo
{
    /// <summary>
    /// Stateless helpers: every member is static, and the only shared state is the three static
    /// fields below, which the methods only read.
    /// </summary>
    public class Import_Utilities
    {
        /// <summary>
        /// Pairs a delimiter string with a label; only value is read by the code here, when
        /// delimiters are tried in directory order.
        /// </summary>
        public class DelimiterRec
        {
            public string value;
            public string name;
            public DelimiterRec(string in_value, string in_name)
            {
                this.value = in_value;
                this.name = in_name;
            }
        }
        /// <summary>
        /// Line separator for both line splitting in GetNextString and TextToDatatable;
        /// TextToDatatable passes it to char.Parse, so it must stay exactly one character. A "\r"
        /// before it stays inside the line and is stripped later per field or header name.
        /// </summary>
        protected static string line_endings = "\n";

        /// <summary>
        /// Delimiters are tried in list order, so a file that is consistent for both comma and tab
        /// is treated as comma-separated.
        /// </summary>
        private static List<DelimiterRec> DELIMITER_DIRECTORY = new List<DelimiterRec>() { new DelimiterRec(",", "COMMA"), new DelimiterRec("\t", "TAB") };

        /// <summary>
        /// Characters that may open a quoted token in GetNextString; a token beginning with any of
        /// them is read up to the same character.
        /// </summary>
        private static List<char> QUOTE_MARK_DIRECTORY = new List<char>() { '"', '\'', '`' };

        /// <summary>
        /// Returns one row per column of the named tables in the database named by the connection
        /// string; the aliases Field_Name, Table_And_Field, MAX_LEN and CHAR_SET are the names
        /// later read by IsFieldValid, HeaderFieldFuzzyMatch and DataFitsField.
        /// </summary>
        public static DataTable LoadFieldDefsFromTables(string searchTables_tables)
        {
            DataTable theReturnDT;

            MySql.Data.MySqlClient.MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder(TelmeLio.DataAccess.ConnectionString());
            // The schema filter comes from the Database part of the connection string; a missing
            // database name becomes an empty string, which matches no schema, so the result is
            // then empty.
            var databaseName = csb.Database;

            // Turns the comma list into an SQL IN list with each name escaped, for example
            // orders,items becomes 'orders','items'. Items are not trimmed, so a space after a
            // comma stays part of that table name.
            searchTables_tables = "'" +
                                string.Join("','", searchTables_tables.Split(',').Select(MySqlHelper.EscapeString)) +
                                "'";

            // Table_And_Field joins table and column with a dot, such as orders.id, which
            // Split_Table_And_Field later splits apart again.
            theReturnDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(

              "SELECT " +
              " TABLE_NAME, " +
              " COLUMN_NAME, " +
              " COLUMN_NAME AS Field_Name, " +
              " CONCAT(TABLE_NAME, '.', COLUMN_NAME) AS Table_And_Field, " +
              " DATA_TYPE, " +
              " COLUMN_TYPE, " +
              " CHARACTER_MAXIMUM_LENGTH AS MAX_LEN, " +
              " CHARACTER_SET_NAME AS CHAR_SET, " +
              " COLUMN_DEFAULT " +
              " FROM information_schema.COLUMNS " +
              " WHERE TABLE_SCHEMA='" + MySqlHelper.EscapeString(databaseName ?? "") + "'" +
              " AND TABLE_NAME IN (" +  searchTables_tables + ");");

            return theReturnDT;
        }

        /// <summary>
        /// Returns the drop-down index of the first available field whose name fuzzily matches the
        /// header, or 0 when no field matches. Rows are tried in DataTable order and the loop stops
        /// at the first hit, so the earliest matching column wins even when a later one would match
        /// better.
        /// </summary>
        public static short HeaderFieldFuzzyMatch(DropDownList ddl, string headerItem, DataTable dt_availableFields)
        {
            short theReturnValue = 0;
        
            // The list is assumed to show either plain names or table.field names throughout, and
            // item 1 decides which; the list therefore needs at least two items or this indexer
            // throws.
            bool include_table_name = ddl.Items[1].Text.Contains(".");

            foreach (DataRow fieldNameRow in dt_availableFields.Rows)
            {
                string field_name_text = fieldNameRow["COLUMN_NAME"].ToString();
                // The column was created as Table_And_Field; the upper-case name still resolves
                // because DataTable column lookup ignores case when the name is unique.
                string field_and_table_name_text = fieldNameRow["TABLE_AND_FIELD"].ToString();

                // Both sides lose all whitespace and are upper-cased, so a header "First Name" is
                // compared as FIRSTNAME against a column first_name as FIRST_NAME.
                string stripped_dt_FieldName = new string(fieldNameRow["COLUMN_NAME"].ToString().Where(c => !Char.IsWhiteSpace(c)).ToArray()).ToUpper();
                string stripped_headerItem = new string(headerItem.Where(c => !Char.IsWhiteSpace(c)).ToArray()).ToUpper();

                // The header is the text searched and the column name is the pattern, so the
                // column's characters must all appear in order inside the header.
                if (Import_Utilities.FuzzyMatch(stripped_headerItem, stripped_dt_FieldName))
                {
                    if (include_table_name)
                    {
                        // The text searched for must match the item text exactly, so it uses the
                        // same dotted or plain form that item 1 showed.
                        var index = ddl.Items.IndexOf(ddl.Items.FindByText(field_and_table_name_text));
                        theReturnValue = Convert.ToInt16(index);
                    }
                    else
                    {
                        var index = ddl.Items.IndexOf(ddl.Items.FindByText(field_name_text));
                        theReturnValue = Convert.ToInt16(index);
                    }

                    break;
                }

            }

            return theReturnValue;
        }

        /// <summary>
        /// Returns true when every character of column_name appears in stringToSearch in the same
        /// order, ignoring case, with gaps allowed. Example: searching FIRSTNAME for FNAME matches
        /// F, skips I, R, S and T, then matches N, A, M and E, so indexOfLast reaches 5 and the
        /// result is true.
        /// </summary>
        public static bool FuzzyMatch(string stringToSearch, string column_name)
        {
            var stringToYieldResults = column_name;
            var indexOfLast = 0;
            var searchStringLength = stringToYieldResults.Length;
            var stringToSearchLength = stringToSearch.Length;

            // Walks the searched string once; indexOfLast advances only on a match and the loop
            // also stops as soon as the whole pattern has been consumed.
            for (var i = 0; indexOfLast != searchStringLength && i != stringToSearchLength; ++i)
            {
                if (Char.ToLower(stringToYieldResults[indexOfLast]) ==
                    Char.ToLower(stringToSearch[i]))
                {
                    indexOfLast++;
                }
            }
            // Either string being empty gives false, so an empty column name never matches every
            // header.
            if (stringToYieldResults.Length != 0 && stringToSearch.Length != 0 && indexOfLast == searchStringLength)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries each delimiter from DELIMITER_DIRECTORY and returns the first one whose count per
        /// line is constant and above zero, with the field count one more than that count. Example:
        /// "a,b,c\n1,2,3" gives a comma count of 2 on each line, so it returns "," with field_count
        /// 3.
        /// </summary>
        public static bool DetermineDelimiterAndFieldCount(string file_as_string, out string field_delimiter, out int field_count, out string errorString)
        {
            // Some simple state information.
            int test_delimiter_inconsistency_count = 0;
            string test_delimiter = "";

            // Set default value for field_count.  It won't matter unless the function returns true, in which case
            // this value  will be overridden anyway.
            field_count = 0;

            // Go through the DELIMITER_DIRECTORY table and try each supported delimiter in turn.
            for (short i = 0; i < DELIMITER_DIRECTORY.Count; i++)
            {
                // A delimiter that never appears is consistent with a count of 0, so the loop
                // falls through to the next directory entry instead of accepting it.
                test_delimiter = DELIMITER_DIRECTORY[i].value;

                // Check this combination of line_ending/test_delimiter for consistency
                bool is_consistent_delimiter = IsDelimiterConsistent(file_as_string, test_delimiter, out test_delimiter_inconsistency_count);
                if (is_consistent_delimiter)
                {
                    // See if this delimiter appears in the file.
                    if (test_delimiter_inconsistency_count > 0)
                    {
                        field_delimiter = test_delimiter;
                        // The field count is the delimiter count plus one, so 2 commas per line
                        // means 3 fields.
                        field_count = (test_delimiter_inconsistency_count + 1);
                        errorString = "";
                        return true;
                    }
                }
                else
                {
                    // Alert user that data is inconsistent.
                    field_delimiter = "";
                    // The first delimiter whose counts differ between lines ends the search, so a
                    // later delimiter in the directory is not tried after an inconsistent one.
                    errorString = "Number of fields inconsistent between lines.  Is header strip correct?";
                    return false;
                }
            }
            field_delimiter = "";
            // Reached when every delimiter was consistent but occurred zero times, for example a
            // single-column file.
            errorString = "Unable to determine field delimiter.";
            return false;
        }

        /// <summary>
        /// Uses the first line's delimiter count as the reference and compares each following
        /// line's count against it, stopping at the first empty line. On a mismatch it returns
        /// false with delimiters_per_line 0; otherwise it returns true and the reference count,
        /// which is also the result for a file of only one line.
        /// </summary>
        public static bool IsDelimiterConsistent(string string_to_check, string delimiter_to_check, out int delimiters_per_line)
        {
            int delimiters_hold = 0;                                // Holds the number of delimiters seen per line
            int delimiters = 0;                                     // Keeps the count of delimiters seen per line
            bool is_consistent_delimiter = true;                    // Don't know yet if this is a good delimiter

            // Nice helper function that reads a string up to a specific char
            bool is_last_record;                                    // Flag that tells if this is the last token
            int starting_position = 0;                              // Index in to the string to start the read operation.
            // Lines are read with the same quote-aware reader as fields, so a line that begins
            // with a quote mark is read up to the next matching quote that is directly followed by
            // a newline.
            string next_string = GetNextString(string_to_check, line_endings, ref starting_position, out is_last_record);

            // Read in the fileContent to this point.
            delimiters_hold = Common_thread_safe.NumberOfOccurrencesOfString(next_string,
                                                               delimiter_to_check);

            // Skip the header...we can't trust it to be in the right format.
            next_string = GetNextString(string_to_check, line_endings, ref starting_position, out is_last_record);

            // Loop through looking for the delimiter_to_check
            while (next_string.Length > 0)
            {
                int starting_position2 = 0;
                // Reads the first token to prime is_last_record. Trace for "1,2,3": the tokens are
                // 1, 2 and 3, and the loop below adds one for each token that is not the last,
                // giving 2.
                GetNextString(next_string, delimiter_to_check, ref starting_position2, out is_last_record);

                delimiters = 0;
                bool is_last_delimiter = false;

                // This loop loops through each LINE of the file.
                while (!is_last_delimiter)
                {
                    // Count the delimiters as they appear previously
                    if (!is_last_record)
                        delimiters++;

                    // The loop runs once more after the last token is seen, so that token is not
                    // counted; the extra read past the end returns an empty string with
                    // is_last_record set.
                    is_last_delimiter = is_last_record;

                    // Grab the next token
                    GetNextString(next_string, delimiter_to_check, ref starting_position2, out is_last_record);
                }

                // An inconsistency in the number of delimiter_to_checkS per line results in
                // the bool returning false and 
                // the out parameter delimiters_per_line being returned as 0.
                if (delimiters_hold != delimiters)
                {
                    // One mismatching line is enough, so the remaining lines are not read.
                    is_consistent_delimiter = false;
                    break;
                }

                // An empty result, from a blank line or the end of the text, ends the outer loop,
                // so lines after a blank line are not checked.
                next_string = GetNextString(string_to_check, line_endings, ref starting_position, out is_last_record);
            }

            if (is_consistent_delimiter)
                delimiters_per_line = delimiters_hold;
            else
                delimiters_per_line = 0;

            return (is_consistent_delimiter);
        }

        /// <summary>
        /// Returns the token starting at starting_position and moves starting_position past its
        /// delimiter, setting is_last_record when the token ends the string. A token opening with a
        /// quote mark is returned without its quotes. Example with ",": for "a,b",c it finds the
        /// quote followed by a comma at index 4, returns a,b and sets the position to 6, and the
        /// next call returns c as the last record.
        /// </summary>
        protected static string GetNextString(string string_to_read, string string_delimiter, ref int starting_position, out bool is_last_record)
        {
            string theReturnString = "";
            bool another_delimiter = true;
            // The flag stays false for quoted tokens followed by a delimiter and for a negative
            // position, where the result is an empty string.
            is_last_record = false;

            if ((starting_position < string_to_read.Length) && (starting_position >= 0))
            {
                int end_dex;
                // A quoted token only counts as quoted when its closing quote is followed directly
                // by the delimiter or ends the whole string; otherwise the code falls through to
                // the plain search below with the quote kept in the token.
                if (IsTheCharacterAQuoteMark(string_to_read[starting_position]))
                {
                    // Look for next quote / delimiter sequence
                    end_dex = string_to_read.IndexOf(string_to_read[starting_position] +
                                                     string_delimiter,
                                                     starting_position + 1);
                    if (end_dex == -1)      // ...not found
                    {
                        // See if this is the last record
                        end_dex = string_to_read.IndexOf(string_to_read[starting_position],
                                                         starting_position + 1);
                        // The closing quote must be the final character for this case, as in a
                        // quoted last field with nothing after it.
                        if ((end_dex != -1) &&
                            (end_dex >= 0) &&
                            (end_dex + (1) == string_to_read.Length))
                        {
                            starting_position = starting_position + 1;
                            theReturnString = string_to_read.Substring(starting_position, end_dex - starting_position);
                            // Skips the closing quote; the position is then at the string length,
                            // so a further call returns an empty string.
                            starting_position = end_dex + 1;
                            is_last_record = true;
                            return (theReturnString);
                        }
                    }
                    else
                        if (end_dex >= 0)
                    {
                        starting_position = starting_position + 1;
                        theReturnString = string_to_read.Substring(starting_position, end_dex - starting_position);
                        // Skips the closing quote and the delimiter, which is why one is added to
                        // the delimiter length.
                        starting_position = end_dex + string_delimiter.Length + 1;
                        return (theReturnString);
                    }
                }

                // Plain token: everything up to the next delimiter, or to the end of the string
                // when none is left.
                end_dex = string_to_read.IndexOf(string_delimiter, starting_position);
                if (end_dex == -1)      // ...not found
                {
                    end_dex = string_to_read.Length;   // Go to the end of the line
                    another_delimiter = false;     // Signal that this is the last string on the line
                }

                theReturnString = string_to_read.Substring(starting_position, end_dex - starting_position);

                // If another_delimiter set the starting position to the end_dex + delimiter length
                if (another_delimiter)
                    starting_position = end_dex + string_delimiter.Length;
                else
                {
                    // Leaves the position at the end of the string, so the next call takes the
                    // branch below and reports is_last_record with an empty string.
                    starting_position = end_dex;
                    is_last_record = true;
                }
            }
            else if (starting_position >= string_to_read.Length)
            {
                // Reading past the end yields an empty string flagged as last, which callers use
                // to detect the end of the input.
                is_last_record = true;
            }
            return (theReturnString);
        }

        /// <summary>
        /// Linear check against QUOTE_MARK_DIRECTORY; adding a character to that list makes tokens
        /// starting with it quoted as well.
        /// </summary>
        protected static bool IsTheCharacterAQuoteMark(char character_to_check)
        {
            for (short i = 0; i < QUOTE_MARK_DIRECTORY.Count; i++)
            {
                if (
                    (character_to_check.Equals(QUOTE_MARK_DIRECTORY[i]))
                    )
                {
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Builds a table of string columns from the text and appends the createLogDT columns, then
        /// adds one row per line with exactly field_count fields read by GetNextString. Each row is
        /// pre-marked as SKIPPED with code 004, which IsLogRowAnError treats as not an error.
        /// field_delimiter and line_endings must each be one character, as char.Parse requires.
        /// </summary>
        public static DataTable TextToDatatable(string file_name, string fileContent, string field_delimiter, int field_count, bool use_header_for_column_name = true)
        {
            DataTable theReturnDT = new DataTable();

            char delimChar = char.Parse(field_delimiter);
            char lineChar = char.Parse(line_endings);

            int enddex = 0;

            if (use_header_for_column_name)
            {
                // With a header, enddex marks the end of the first line; without one it stays 0,
                // so the data below starts at the top of the content.
                enddex = fileContent.IndexOf(lineChar, 0);

                // Header names come from a plain Split, so a quoted header containing the
                // delimiter is cut into several column names.
                string[] headerLine = fileContent.Substring(0, enddex).Split(delimChar);

                foreach (string item in headerLine)
                {

                    var col = item;
                    col = col.Replace(" ", string.Empty);
                    col = col.Replace("\r", string.Empty);

                    // Repeated names get the first free numeric suffix. Example: header
                    // Name,Name,Name gives Name, then Name(1), and for the third Name(1) is taken,
                    // so Name(2).
                    var isDuplicate = theReturnDT.Columns.Contains(col);
                    var count = 0;
                    while (isDuplicate)
                    {
                        ++count;
                        isDuplicate = theReturnDT.Columns.Contains(col + '(' + count + ')');
                    };

                    if (count == 0)
                    {
                        theReturnDT.Columns.Add(col, typeof(string));
                    }
                    else
                    {
                        theReturnDT.Columns.Add(col + '(' + count + ')', typeof(string));
                    }
                }
            }
            else
            {
                for (int i = 0; i < field_count; i++)
                {
                    int i_1 = i + 1;
                    // Without a header the columns are numbered from 1 with a letter label, for
                    // example index 27 becomes Column28(AB).
                    var column_name = "Column" + i_1.ToString() + "(" + GetExcelColumnName(i) + ")";

                    theReturnDT.Columns.Add(column_name, typeof(string));
                }
            }
            theReturnDT.AcceptChanges();
            // Merge adds the log columns after the data columns, so the data columns keep indexes
            // 0 to field_count-1, which the positional writes below rely on.
            theReturnDT.Merge(createLogDT());
            theReturnDT.AcceptChanges();

            // TrimStart removes the newline or newlines that separate the header from the data,
            // and any leading newlines when there is no header.
            string theRest = fileContent.Substring(enddex, fileContent.Length - enddex);
            theRest = theRest.TrimStart(lineChar);


            // I have header already so to be efficient skip the header.
            if (theRest.Length > 0)
            {
                // A final newline at the end of the content leaves an empty last element, which
                // still becomes a row whose fields are all empty.
                string[] lines = theRest.Split(lineChar);

                // Make a buffer at the header length to hold fields
                string[] objectFields = new string[field_count];

                // So if header has five fields create objectFields[5]
                for (int i = 0; i < lines.Length; i++)
                {

                    // Go through each line and assign each field
                    string lineToParse = lines[i];

                    int starting_position = 0;
                    bool is_last_record;

                    for (int j = 0; j < field_count; j++)
                    {
                        var nextDuck = GetNextString(lineToParse, delimChar.ToString(), ref starting_position, out is_last_record);
                        objectFields[j] = nextDuck;

                    }

                    DataRow newRow = theReturnDT.NewRow();
                    int AutoRowNumber = i + 1;
                    if (use_header_for_column_name) { AutoRowNumber = AutoRowNumber + 1; }

                    newRow["SOURCE_ROW_NUMBER"] = AutoRowNumber.ToString();
                    newRow["SOURCE_FILE_NAME"] = file_name;
                    newRow["ACTION_ATTEMPTED"] = "SKIPPED";
                    newRow["ERROR_CODE"] = "004";

                    for (int j = 0; j < objectFields.Length; j++)
                    {
                        if (j >= field_count) { break; }

                        string tmpNewRow = objectFields[j];
                        // Strips the carriage return left by CRLF line endings, which stays on the
                        // last field of each line.
                        newRow[j] = tmpNewRow.Replace("\r", "");

                        // The row is added only after the last field is written; with field_count
                        // 0 the buffer is empty and no rows are added.
                        if (j == objectFields.Length - 1)
                        {
                            theReturnDT.Rows.Add(newRow);
                        }
                    }
                }
                theReturnDT.AcceptChanges();

                return theReturnDT;
            }
            else
            {
                return theReturnDT;
            }

        }

        /// <summary>
        /// Splits a Table_And_Field value on every dot, for example orders.id gives orders and id.
        /// </summary>
        public static string[] Split_Table_And_Field(string Table_And_Field)
        {
            return (Table_And_Field.Split('.'));
        }

        /// <summary>
        /// Finds the column definition named by the mapping row's ZENRETIX_ColumnName, reads the
        /// matching file value from importDataRow and checks it with DataFitsField. On failure it
        /// appends the message and target column to the row, each followed by " |", and sets
        /// ERROR_CODE 000. The value read is returned through theReturnValue.
        /// </summary>
        public static bool IsFieldValid(DataTable dt_FieldMappings, ref DataRow importDataRow, DataRow field_Row_to_import, out string theReturnValue)
        {
            theReturnValue = "";
            string confirmDataFitsFieldMessage = "";
            bool return_status = true;

            try
            {
                DataRow[] field_mapping_rows = dt_FieldMappings.Select("Field_Name ='" + field_Row_to_import["ZENRETIX_ColumnName"].ToString() + "'");
                // When no column definition has that name, the field counts as valid and
                // theReturnValue stays empty.
                if (field_mapping_rows.Length > 0)
                {
                    // With several definitions of the same field name, for example from two
                    // tables, only the first is checked.
                    DataRow field_mapping_row_to_import = field_mapping_rows[0];

                    theReturnValue = importDataRow[field_Row_to_import["File_ColumnName"].ToString()].ToString();

                    if (!Import_Utilities.DataFitsField(theReturnValue, field_mapping_row_to_import, out confirmDataFitsFieldMessage))
                    {
                        // Messages accumulate across fields of the same row, so one row can list
                        // several failures separated by " |".
                        importDataRow["MESSAGE"] = importDataRow["MESSAGE"] + confirmDataFitsFieldMessage + " |";
                        importDataRow["ERROR_CODE"] = "000";
                        importDataRow["TARGET_COLUMN"] = importDataRow["TARGET_COLUMN"] + field_Row_to_import["ZENRETIX_ColumnName"].ToString() + " |";
                        return_status = false;
                    }
                    else
                    {
                        return_status = true;
                    }

                }
            }
            catch
            {
                // Any exception, such as a missing column in importDataRow, gives false without
                // writing a message to the row.
                return_status = false;
            }

            return (return_status);

        }
        /// <summary>
        /// Checks one text value against a column definition row from LoadFieldDefsFromTables and
        /// returns false with an HTML-encoded message when it doesn't fit. Dates use the date
        /// helpers, integers a range check, and CHAR and VARCHAR a length limit. FLOAT is checked
        /// against digit counts; BIGINT types always pass, and any other data type fails.
        /// </summary>
        public static bool DataFitsField(string one_field, DataRow field_mapping, out string error_message)
        {
            error_message = "";
            string data_type = Convert.ToString(field_mapping["DATA_TYPE"]);
            string data_type_in_parens = Convert.ToString(field_mapping["COLUMN_TYPE"]);
            string character_maximum_length = Convert.ToString(field_mapping["MAX_LEN"]);

            bool var_true = false;

            // COLUMN_TYPE is split around its first parentheses. Example: int(11) unsigned gives
            // the trimmed type int unsigned and the expression 11, while decimal(10,2) gives the
            // expression 10,2.
            int open_paren_dex = data_type_in_parens.IndexOf("(");
            int comma_dex = data_type_in_parens.IndexOf(",");
            int close_paren_dex = data_type_in_parens.IndexOf(")");
            string expression_in_parens = "";

            string data_type_trimmed = "";

            short short_maximum_size = 0;
            string x_part_as_string = "";
            short packed_total_size = 0;
            short decimal_scale_size = 0;
            if (open_paren_dex != -1 && close_paren_dex != -1)
            {
                // The text after the closing parenthesis is kept, which is how the unsigned
                // integer variants below are recognised.
                data_type_trimmed = data_type_in_parens.Substring(0, open_paren_dex) +
                    data_type_in_parens.Substring(close_paren_dex + 1, data_type_in_parens.Length - 1 - close_paren_dex);
                expression_in_parens = data_type_in_parens.Substring(open_paren_dex + 1, close_paren_dex - open_paren_dex - 1);
                if (comma_dex == -1)
                {
                    // A single number in parentheses becomes the length limit, for example 50 for
                    // varchar(50).
                    short_maximum_size = Convert.ToInt16(expression_in_parens);
                }
                else
                {
                    int dex = 0;
                    // Two numbers become total digits and decimal places, for example 7 and 2 for
                    // float(7,2).
                    x_part_as_string = GetNextString(expression_in_parens, ",", ref dex, out var_true);
                    string y_part_as_string = GetNextString(expression_in_parens, ",", ref dex, out var_true);

                    packed_total_size = Convert.ToInt16(x_part_as_string);
                    decimal_scale_size = Convert.ToInt16(y_part_as_string);

                }
            }
            else
            {
                data_type_trimmed = data_type_in_parens;
            }

            // DATE and DATETIME are tested only by whether the reformat helper throws; the
            // reformatted value is discarded.
            if (data_type.ToUpper().Equals("DATE"))
            {
                try
                {
                    Common_thread_safe.ReformatDateForMySQL(one_field);
                }
                catch
                {
                    // The value is HTML-encoded because these messages are later joined into HTML
                    // markup in the report text.
                    error_message = "Improper " + data_type + " formatting for '" + HttpUtility.HtmlEncode(one_field) + "'.";
                    return (false);
                }
            }
            else if (data_type.ToUpper().Equals("DATETIME"))
            {
                try
                {
                    Common_thread_safe.ReformatDateTimeForMySQL(one_field);
                }
                catch
                {
                    error_message = "Improper " + data_type + " formatting for '" + HttpUtility.HtmlEncode(one_field) + "'.";
                    return (false);
                }
            }
            else if (data_type_trimmed.ToUpper().Equals("TINYINT"))
            {
                // Integer types are matched on the trimmed COLUMN_TYPE, so a display width such as
                // tinyint(4) does not change the range used.
                if (!IntegerTypeOkay(one_field, data_type_trimmed, -128, +127, out error_message))
                {
                    return (false);
                }
            }
            else if (data_type_trimmed.ToUpper().Equals("TINYINT UNSIGNED"))
            {
                if (!IntegerTypeOkay(one_field, data_type_trimmed, 0, +255, out error_message))
                {
                    return (false);
                }
            }
            else if (data_type_trimmed.ToUpper().Equals("SMALLINT"))
            {
                if (!IntegerTypeOkay(one_field, data_type_trimmed, -32768, +32767, out error_message))
                {
                    return (false);
                }
            }
            else if (data_type_trimmed.ToUpper().Equals("SMALLINT UNSIGNED"))
            {
                if (!IntegerTypeOkay(one_field, data_type_trimmed, 0, +65535, out error_message))
                {
                    return (false);
                }
            }
            else if (data_type_trimmed.ToUpper().Equals("MEDIUMINT"))
            {
                if (!IntegerTypeOkay(one_field, data_type_trimmed, -8388608, +8388607, out error_message))
                {
                    return (false);
                }
            }
            else if (data_type_trimmed.ToUpper().Equals("MEDIUMINT UNSIGNED"))
            {
                if (!IntegerTypeOkay(one_field, data_type_trimmed, 0, +16777215, out error_message))
                {
                    return (false);
                }
            }
            else if (data_type_trimmed.ToUpper().Equals("INT"))
            {
                if (!IntegerTypeOkay(one_field, data_type_trimmed, -2147483648, +2147483647, out error_message))
                {
                    return (false);
                }
            }
            else if (data_type_trimmed.ToUpper().Equals("INT UNSIGNED"))
            {
                // Unsigned INT's upper limit is above Int32, which is why IntegerTypeOkay takes
                // Int64 bounds.
                if (!IntegerTypeOkay(one_field, data_type_trimmed, 0, 4294967295, out error_message))
                {
                    return (false);
                }
            }
            else if (data_type_trimmed.ToUpper().Equals("BIGINT"))
            {
                // BIGINT values are not range checked.
            }
            else if (data_type_trimmed.ToUpper().Equals("BIGINT UNSIGNED"))
            {
                // BIGINT UNSIGNED values are not range checked.
            }
            else if (data_type.ToUpper().Equals("CHAR"))
            {
                // The limit is the number in COLUMN_TYPE's parentheses, and the length is measured
                // in .NET characters.
                if (one_field.Length > short_maximum_size)
                {
                    error_message = "String '" + HttpUtility.HtmlEncode(one_field) + "' too long for " + data_type_in_parens + ".";
                    return (false);
                }
            }
            else if (data_type.ToUpper().Equals("VARCHAR"))
            {
                if (one_field.Length > short_maximum_size)
                {
                    error_message = "String '" + HttpUtility.HtmlEncode(one_field) + "' too long for " + data_type_in_parens + ".";
                    return (false);
                }
            }
            else if (data_type.ToUpper().Equals("FLOAT"))
            {
                // FLOAT is checked by character counts, not by parsing. Example for float(7,2):
                // 123456 has no point and 6 characters, more than 7-2=5, so it fails; 12345.67 has
                // 7 digits, which is within 7, and 2 decimals, which is within 2, so it passes.
                int decimal_point_dex = one_field.IndexOf(".");
                if (decimal_point_dex == -1)
                {
                    if (one_field.Length > (packed_total_size - decimal_scale_size))
                    {
                        error_message = "'" + HttpUtility.HtmlEncode(one_field) + "' is too large for field " + data_type_in_parens + ".";
                        return (false);
                    }
                }
                else if (one_field.Length - 1 <= (packed_total_size))
                {
                    if (one_field.Length - 1 - decimal_point_dex > decimal_scale_size)
                    {
                        error_message = "'" + HttpUtility.HtmlEncode(one_field) + "' has too many decimal places for field " + data_type_in_parens + ".";
                        return (false);
                    }
                }
                else
                {
                    error_message = "'" + HttpUtility.HtmlEncode(one_field) + "' is too large for field " + data_type_in_parens + ".";
                    return (false);
                }
            }
            else
            {
                // Any type not named above ends here, so such a column rejects every value.
                error_message = "Unable to determine maximum size/length of field " + data_type_in_parens + ".";
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Converts the value to Int64 and checks it lies within the given inclusive bounds.
        /// Example: 300 for tinyint gives "300 does not fit into range of type tinyint. Range is
        /// -128 to 127."
        /// </summary>
        protected static bool IntegerTypeOkay(string one_field, string data_type_trimmed, System.Int64 minimum_value_allowed, System.Int64 maximum_value_allowed, out string error_message)
        {
            error_message = "";
            Int64 number_in_field = 0;

            try
            {
                // An empty value is checked as 0, which lies inside every range passed here, so
                // blank integer fields pass.
                if (one_field.Length > 0)
                {
                    // Non-numeric text or a value outside Int64 makes Convert throw, which is
                    // reported as a conversion failure.
                    number_in_field = System.Convert.ToInt64(one_field);
                }
                else
                {
                    number_in_field = 0;
                }
            }
            catch
            {
                error_message = "Unable to temporarily convert " + HttpUtility.HtmlEncode(one_field) + " to an Int64 for checking.";
                return (false);
            }

            if ((number_in_field < minimum_value_allowed) || (number_in_field > maximum_value_allowed))
            {
                error_message = number_in_field.ToString() + " does not fit into range of type " + data_type_trimmed + ". " +
                    "Range is " + minimum_value_allowed.ToString() + " to " + maximum_value_allowed.ToString() + ".";
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Builds the twelve-column log schema that TextToDatatable merges into data tables and
        /// that ProcessLogDTForReporting uses to tell log columns from data columns. Only
        /// SOURCE_ROW_NUMBER (Int32) and TIMESTAMP (DateTime) are not strings.
        /// </summary>
        public static DataTable createLogDT()
        {
            DataTable dt_Log = new DataTable();

            DataColumn theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "SOURCE_FILE_NAME";
            dt_Log.Columns.Add(theColumn);

            theColumn = new DataColumn();
            // Integer type lets Select sort rows numerically rather than as text; string values
            // assigned by callers are converted on write.
            theColumn.DataType = System.Type.GetType("System.Int32");
            theColumn.ColumnName = "SOURCE_ROW_NUMBER";
            dt_Log.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "SOURCE_COLUMN_NAME";
            dt_Log.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "MESSAGE";
            dt_Log.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "ERROR_CODE";
            dt_Log.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "IS_ERROR";
            dt_Log.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "TARGET_DATABASE";
            dt_Log.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "TARGET_TABLE";
            dt_Log.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "TARGET_COLUMN";
            dt_Log.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "ACTION_ATTEMPTED";
            dt_Log.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.String");
            theColumn.ColumnName = "METHOD";
            dt_Log.Columns.Add(theColumn);

            theColumn = new DataColumn();
            theColumn.DataType = System.Type.GetType("System.DateTime");
            theColumn.ColumnName = "TIMESTAMP";
            dt_Log.Columns.Add(theColumn);

            return dt_Log;
        }

        /// <summary>
        /// Condenses the log into per-file counts and messages, replaces dt_Summary with a rebuilt
        /// table, and reduces dt_log to a display table whose first column is "Row #". In Summary
        /// mode, data columns not being imported are dropped, mapped ones are renamed, and
        /// non-error rows are removed. In Detail mode, error messages are coloured. dt_Summary must
        /// contain every column that is removed from dt_log or that the final projection names.
        /// </summary>
        public static void ProcessLogDTForReporting(ref DataTable dt_log, DataTable dt_fields_To_import, ref DataTable dt_Summary, string ReportDetailLevel = "Summary", string FirstLineofSummary = "", bool use_header_for_column_name = true)
        {

            if (ReportDetailLevel == "Summary")
            {
                // Find the columns in the log table that aren't in the import columns list and delete them
                DataTable TemporarydtLog = dt_log.Clone();
                DataTable TemporaryCount = createLogDT();
                // Iterates a clone's columns so that columns can be renamed and removed on dt_log
                // during the loop.
                foreach (DataColumn loopColumn in TemporarydtLog.Columns)
                {
                    bool foundInFieldsToImport = false;
                    foreach (DataRow loopRow in dt_fields_To_import.Rows)
                    {
                        if (loopRow["File_ColumnName"].ToString() == loopColumn.ColumnName)
                        {
                            foundInFieldsToImport = true;
                            // next line to check whether to insert normal or ZENRETIX aliased field name
                            if (!dt_log.Columns.Contains(loopRow["ZENRETIX_ColumnName"].ToString()))
                            {
                                dt_log.Columns[loopColumn.ColumnName].ColumnName = loopRow["ZENRETIX_ColumnName"].ToString();
                            }
                        }
                    }
                    // A column is dropped only when it is neither a log column nor a mapped import
                    // column; Columns.Remove on dt_Summary throws if it lacks that column.
                    if ((!TemporaryCount.Columns.Contains(loopColumn.ColumnName)) && (foundInFieldsToImport == false))
                    {
                        dt_log.Columns.Remove(loopColumn.ColumnName);
                        dt_Summary.Columns.Remove(loopColumn.ColumnName);
                    }
                }
                dt_log.AcceptChanges();
                dt_Summary.AcceptChanges();
            }
            // Two empty tables with the summary schema collect the header and per-file lines and
            // the file-level messages; they are merged in that order below.
            DataTable dt_Summary_details_only = dt_Summary.Clone();
            DataTable dt_Summary_file_messages_only = dt_Summary.Clone();

            if (!string.IsNullOrEmpty(FirstLineofSummary.Trim()))
            {
                DataRow newRow0 = dt_Summary_details_only.NewRow();
                newRow0["MESSAGE"] = FirstLineofSummary.Trim();
                dt_Summary_details_only.Rows.Add(newRow0);
            }

            if (ReportDetailLevel == "Detail")
            {
                DataRow newRow0 = dt_Summary_details_only.NewRow();
                newRow0["MESSAGE"] = "<FONT Color=\"Blue\" >" + "This report will provide detail about all of the actions performed during the file(s) import." + "</FONT>";
                dt_Summary_details_only.Rows.Add(newRow0);
            }

            for (int i = 0; i < dt_log.Rows.Count; i++)
            {
                // IS_ERROR must be filled before the per-file loop, which branches on it, and
                // before the later Select calls that filter on it.
                dt_log.Rows[i]["IS_ERROR"] = (IsLogRowAnError(dt_log.Rows[i]["ERROR_CODE"].ToString())) ? "Y" : "N";
            }
            dt_log.AcceptChanges();

            string total_file_list = "";
            string total_file_list_with_error = "";
            int TotalFileRowCount = 0;
            int TotalErrorCount = 0;
            int TotalSkippedCount = 0;
            int TotalInsertCount = 0;
            int TotalUpdateCount = 0;
            int TotalRowCount = 0;

            DataTable dt_NotSummaryRows = dt_log.Clone();

            var dt_FileNames = Common_thread_safe.SelectDistinct(dt_log, new string[] { "SOURCE_FILE_NAME" });

            foreach (DataRow loopRow in dt_FileNames.Rows)
            {
                var file_name = loopRow["SOURCE_FILE_NAME"].ToString();
                // Single quotes are doubled so that a file name containing one still forms a valid
                // Select filter.
                string select_by_file_name = "SOURCE_FILE_NAME = " + "'" + file_name.Replace("'", "''") + "'";
                total_file_list += file_name + ", ";

                int rowCount = 0;
                int errorCount = 0;
                int SkippedActionsCount = 0;
                int InsertActionsCount = 0;
                int UpdateActionsCount = 0;

                // Rows of one file in row order, with the timestamp deciding ties between entries
                // for the same source row.
                var Temporarydt_log_2 = dt_log.Select(select_by_file_name, "SOURCE_ROW_NUMBER ASC, TIMESTAMP ASC");

                if (Temporarydt_log_2.Length > 0)
                {
                    foreach (DataRow loopLogRow in Temporarydt_log_2)
                    {
                        string is_error = loopLogRow["IS_ERROR"].ToString();
                        string action_attempted = loopLogRow["ACTION_ATTEMPTED"].ToString();
                        string error_code = loopLogRow["ERROR_CODE"].ToString();
                        int rownumber_int = Convert.ToInt16(loopLogRow["SOURCE_ROW_NUMBER"].ToString());

                        // Codes 001 and 002 are counted as NONE and code 005 as DEBUG whatever
                        // action the row records; only this local value changes, not the row.
                        if (error_code == "001" || error_code == "002") { action_attempted = "NONE"; }
                        if (error_code == "005") { action_attempted = "DEBUG"; }


                        switch (action_attempted.ToUpper())
                        {
                            case "DEBUG":
                                // DEBUG rows are skipped before the row counter below, so they are
                                // not part of the file row count.
                                continue;
                            case "INSERT":
                                if (is_error == "Y") { ++errorCount; } else { ++InsertActionsCount; }
                                break;
                            case "UPDATE":
                                if (is_error == "Y") { ++errorCount; } else { ++UpdateActionsCount; }
                                break;
                            case "SKIPPED":
                                ++SkippedActionsCount;
                                break;
                            case "NONE":
                                // log rows that have at least one error in them are not broken out
                                if (is_error != "Y")
                                {
                                    // Non-error NONE rows are copied out for the summary and
                                    // deleted from the log; they also skip the row counter.
                                    var newrow = dt_NotSummaryRows.NewRow();
                                    newrow.ItemArray = loopLogRow.ItemArray;
                                    dt_NotSummaryRows.Rows.Add(newrow);
                                    loopLogRow.Delete();
                                }
                                continue;
                            // UNHANDLED and any other action only increase the row count below.
                            case "UNHANDLED":
                                // Log will have to distinguish between fatal errors and non-fatal errors
                                break;
                        }
                        // TotalRowCount counts one file's rows and is reset after each file, so it
                        // is the per-file figure shown as File Row count.
                        ++TotalRowCount;
                    }

                    if (ReportDetailLevel == "Detail")
                    {
                        var newrow = dt_Summary_details_only.NewRow();
                        if (errorCount.Equals(0))
                        {
                            // Detail text is HTML; the file name is encoded, and when errors exist
                            // the total is wrapped in a blue FONT tag.
                            newrow["MESSAGE"] = "<B>File: " + HttpUtility.HtmlEncode(file_name) + "</B>" +
                                                "<BR> File Row count: " + TotalRowCount.ToString() + " Count of Rows with Errors: " + errorCount.ToString() + ";&nbsp;&nbsp;&nbsp;Total Errors: " + errorCount.ToString() +
                                                "<BR> Successful Inserts: " + InsertActionsCount.ToString() +
                                                "<BR> Successful Updates: " + UpdateActionsCount.ToString() +
                                                "<BR> Rows Skipped / No Action taken: " + SkippedActionsCount.ToString() + "<BR>";
                        }
                        else
                        {
                            newrow["MESSAGE"] = "<B>File: " + HttpUtility.HtmlEncode(file_name) + "</B>" +
                                                "<BR> File Row count: " + TotalRowCount.ToString() + " Count of Rows with Errors: " + errorCount.ToString() + ";&nbsp;&nbsp;&nbsp;" + "<FONT Color=\"Blue\" >" + " Total Errors: " + errorCount.ToString() + "</FONT>" +
                                                "<BR> Successful Inserts: " + InsertActionsCount.ToString() +
                                                "<BR> Successful updates: " + UpdateActionsCount.ToString() +
                                                "<BR> Rows Skipped / No Action taken: " + SkippedActionsCount.ToString() + "<BR>";
                        }
                        dt_Summary_details_only.Rows.Add(newrow);
                    }
                    else
                    {
                        // Summary mode writes a shorter line with row, error and skipped counts
                        // and no insert or update counts.
                        var newRow_file_messages = dt_Summary_details_only.NewRow();

                        newRow_file_messages["MESSAGE"] = "<B>File: " + HttpUtility.HtmlEncode(file_name) + "</B>" +
                                                        "<BR> File Row count: " + TotalRowCount.ToString() + " Count of Rows with Errors: " + errorCount.ToString() +
                                                        "<BR> Rows Skipped / No Action taken: " + SkippedActionsCount.ToString();
                        dt_Summary_details_only.Rows.Add(newRow_file_messages);
                    }
                    TotalFileRowCount += rowCount;
                    TotalErrorCount += errorCount;
                    TotalSkippedCount += SkippedActionsCount;
                    TotalInsertCount += InsertActionsCount;
                    TotalUpdateCount += UpdateActionsCount;

                    rowCount = 0;
                    errorCount = 0;
                    SkippedActionsCount = 0;
                    InsertActionsCount = 0;
                    UpdateActionsCount = 0;
                    TotalRowCount = 0;
                    // The NONE rows collected so far are appended after each file's summary line.
                    dt_Summary_details_only.Merge(dt_NotSummaryRows);
                }

            }

            // Removes the trailing ", " left by the list joining.
            if (total_file_list.Length >= 2) { total_file_list = total_file_list.Substring(0, total_file_list.Length - 2); }
            if (total_file_list_with_error.Length >= 2) { total_file_list_with_error = total_file_list_with_error.Substring(0, total_file_list_with_error.Length - 2); }

            dt_log.AcceptChanges();
            // Select string comparisons in a DataTable ignore case by default, so 'None' also
            // matches NONE; these rows move to the file-messages table and leave the log.
            foreach (DataRow loopRow in dt_log.Select("ACTION_ATTEMPTED = 'None'"))
            {
                var newrow = dt_Summary_file_messages_only.NewRow();
                newrow.ItemArray = loopRow.ItemArray;
                dt_Summary_file_messages_only.Rows.Add(newrow);
                loopRow.Delete();
            }
            dt_log.AcceptChanges();
            dt_Summary_file_messages_only.AcceptChanges();
            // Merge order fixes the final row order: file messages first, then the header and
            // per-file lines, then the rows dt_Summary already held.
            dt_Summary_file_messages_only.Merge(dt_Summary_details_only);
            dt_Summary_file_messages_only.Merge(dt_Summary);
            dt_Summary_file_messages_only.AcceptChanges();
            // The caller's dt_Summary is replaced through the ref parameter with a copy of the
            // combined table.
            dt_Summary = dt_Summary_file_messages_only.Copy();

            dt_log.AcceptChanges();

            if (ReportDetailLevel == "Summary")
            {
                // Summary mode keeps only error rows plus rows coded 003 in the log.
                foreach (DataRow loopRow in dt_log.Select("IS_ERROR = 'N' AND ERROR_CODE <> '003'"))
                {
                    loopRow.Delete();
                }
                // Rows coded 002 are removed from the summary in Summary mode only.
                foreach (DataRow loopRow in dt_Summary.Select("ERROR_CODE = '002'"))
                {
                    loopRow.Delete();
                }
            }
            else
            {
                for (int i = 0; i < dt_log.Rows.Count; i++)
                {
                    if (dt_log.Rows[i]["IS_ERROR"].ToString() == "Y")
                    {
                        // Detail mode keeps every row and colours error messages blue instead.
                        dt_log.Rows[i]["MESSAGE"] = "<FONT Color=\"Blue\" >" + dt_log.Rows[i]["MESSAGE"].ToString() + "</FONT>";
                    }
                }
            }
            // The view's sort takes effect when ToTable is called below.
            dt_log.DefaultView.Sort = "SOURCE_FILE_NAME ASC, SOURCE_ROW_NUMBER, TIMESTAMP ASC";

            // Remove unneeded columns

            List<string> columnNameList = new List<string>();
            // SOURCE_ROW_NUMBER is placed first here and removed from its natural position below,
            // so it becomes the first output column.
            columnNameList.Add("SOURCE_ROW_NUMBER");

            var tempORIGdt_log = dt_log.Clone();
            var tempdt_Log = createLogDT();
            foreach (DataColumn loopColumn in tempORIGdt_log.Columns)
            {
                columnNameList.Add(loopColumn.ColumnName);
                if (tempdt_Log.Columns.Contains(loopColumn.ColumnName))
                {
                    // In Summary mode log columns other than SOURCE_ROW_NUMBER and MESSAGE are
                    // removed from both tables and from the output list; in Detail mode they all
                    // stay.
                    if ((loopColumn.ColumnName != "SOURCE_ROW_NUMBER") && (loopColumn.ColumnName != "MESSAGE"))
                    {
                        if (ReportDetailLevel == "Summary")
                        {
                            dt_log.Columns.Remove(loopColumn.ColumnName);
                            dt_Summary.Columns.Remove(loopColumn.ColumnName);
                            columnNameList.RemoveAt(columnNameList.Count - 1);
                        }
                    }
                    else if (loopColumn.ColumnName == "SOURCE_ROW_NUMBER")
                    {
                        // Removes the second SOURCE_ROW_NUMBER entry just added, since the list
                        // already starts with it.
                        columnNameList.RemoveAt(columnNameList.Count - 1);
                    }
                }
            }
            dt_log.AcceptChanges();
            dt_Summary.AcceptChanges();
            // Projects the sorted view onto the listed columns in list order, keeping duplicate
            // rows.
            dt_log = dt_log.DefaultView.ToTable(false, columnNameList.ToArray());
            // Column 0 is SOURCE_ROW_NUMBER because of the list order built above.
            dt_log.Columns[0].ColumnName = "Row #";


            dt_log.AcceptChanges();
            // The same column list is applied to dt_Summary, which must therefore have every
            // listed column; its view has no sort set here.
            dt_Summary = dt_Summary.DefaultView.ToTable(false, columnNameList.ToArray());
            dt_Summary.AcceptChanges();

            return;
        }

        /// <summary>
        /// Copies every value of row into a new log row by position, then overwrites the log fields
        /// and adds the row to dt_Log. row's values must fit dt_Log's column order and count, as
        /// when both come from TextToDatatable. memberName, fileName and lineNumber are filled in
        /// at the call site by the Caller attributes.
        /// </summary>
        public static void LogWithDefaults(DataRow row, ref System.Data.DataTable dt_Log, string sourcefilename, string sourcerownumber, string sourcecolumnname, string message, string targetdatabase, string targettable, string targetcolumn, string errorcode = "000", string actionattempted = "INSERT", [System.Runtime.CompilerServices.CallerMemberName] string memberName = "",
                                    [System.Runtime.CompilerServices.CallerFilePath] string fileName = "",
                                    [System.Runtime.CompilerServices.CallerLineNumber] int lineNumber = 0)
        {
            var newRow = dt_Log.NewRow();
            // Values are copied by position, so data columns land in the same positions in dt_Log.
            newRow.ItemArray = row.ItemArray;

            newRow["SOURCE_FILE_NAME"] = sourcefilename;
            newRow["SOURCE_ROW_NUMBER"] = sourcerownumber;
            newRow["SOURCE_COLUMN_NAME"] = sourcecolumnname;
            newRow["MESSAGE"] = message;
            // Only a blank errorcode is written here, as 000; a non-blank one is not written, so
            // ERROR_CODE keeps the value copied from row.
            if (string.IsNullOrEmpty(errorcode.Trim())) { newRow["ERROR_CODE"] = "000"; }
            newRow["TARGET_DATABASE"] = targetdatabase;
            newRow["TARGET_TABLE"] = targettable;
            newRow["TARGET_COLUMN"] = targetcolumn;
            newRow["ACTION_ATTEMPTED"] = actionattempted;
            // METHOD records where the log call was made, as file; member ; line.
            newRow["METHOD"] = fileName + "; " + memberName + " ; " + lineNumber;
            // The timestamp is UTC text with milliseconds in invariant culture; the DateTime
            // column parses it back when it is stored.
            newRow["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
            dt_Log.Rows.Add(newRow);

            return;
        }

        /// <summary>
        /// Same as the overload above but starts from an empty row, so only the log columns are
        /// filled and data columns stay empty.
        /// </summary>
        public static void LogWithDefaults(ref System.Data.DataTable dt_Log, string sourcefilename, string sourcerownumber, string sourcecolumnname, string message, string targetdatabase, string targettable, string targetcolumn, string errorcode = "000", string actionattempted = "INSERT", [System.Runtime.CompilerServices.CallerMemberName] string memberName = "",
                                    [System.Runtime.CompilerServices.CallerFilePath] string fileName = "",
                                    [System.Runtime.CompilerServices.CallerLineNumber] int lineNumber = 0)
        {
            var newRow = dt_Log.NewRow();

            newRow["SOURCE_FILE_NAME"] = sourcefilename;
            newRow["SOURCE_ROW_NUMBER"] = sourcerownumber;
            newRow["SOURCE_COLUMN_NAME"] = sourcecolumnname;
            newRow["MESSAGE"] = message;
            // A blank errorcode becomes 000; any other is stored trimmed.
            if (string.IsNullOrEmpty(errorcode.Trim())) { newRow["ERROR_CODE"] = "000"; }
            else { newRow["ERROR_CODE"] = errorcode.Trim(); }
            newRow["TARGET_DATABASE"] = targetdatabase;
            newRow["TARGET_TABLE"] = targettable;
            newRow["TARGET_COLUMN"] = targetcolumn;
            newRow["ACTION_ATTEMPTED"] = actionattempted;
            newRow["METHOD"] = fileName + "; " + memberName + " ; " + lineNumber;
            newRow["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
            dt_Log.Rows.Add(newRow);

            return;
        }

        /// <summary>
        /// Codes 001 to 005 are not errors; 000 and every other value, including an empty string,
        /// are errors.
        /// </summary>
        private static bool IsLogRowAnError(string code)
        {
            bool is_Error = true;
            switch (code.Trim())
            {
                case "001":
                case "002":
                case "003":
                case "004":
                case "005":
                    is_Error = false;
                    break;
                case "000":
                    is_Error = true;
                    break;
                default:
                    is_Error = true;
                    break;
            }
            return is_Error;
        }

        /// <summary>
        /// Turns a zero-based index into a spreadsheet-style column name. Examples: 0 gives A, 25
        /// gives Z, 26 gives AA and 701 gives ZZ.
        /// </summary>
        public static string GetExcelColumnName(int columnIndex)
        {
            int dividend = columnIndex + 1;
            string columnName = String.Empty;
            while (dividend > 0)
            {
                // modulo picks the letter for the current position, with 1 mapping to A and 26 to
                // Z, since the value is shifted down by one first.
                int modulo = (dividend - 1) % 26;
                columnName =
                    Convert.ToChar(65 + modulo).ToString()
                    + columnName;
                // Removes the letter just written and moves up one place. For 27 (index 26),
                // modulo is 0 for A, then (27-0)/26 = 1 gives another A, so the result is AA.
                dividend = (int)(dividend - modulo) / 26;
            }
            return columnName;
        }

    }

}
