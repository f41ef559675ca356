using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

using GalmeNia;

using System.Net.Mail;
using MySql.Data.MySqlClient;

public partial class Utilities_import_from_text_file : System.Web.UI.Page
{
    #region approved INSERT field mappings
    private const string FIELD_ALIAS_STUDENTS = "stu";
    private const string FIELD_ALIAS_STUCONTACTREFOTHER = "scro";
    private const string FIELD_ALIAS_STUBUSINFO = "bus";
    private const string FIELD_ALIAS_STUCONTACTREF = "scr";
    private const string FIELD_ALIAS_CONTACTS = "con";
    private const string FIELD_ALIAS_CONTACTSPHONES = "conph";
    #endregion

    private const bool IMPORT_BLANK_FIELDS_AS_EMPTY_STRINGS = false;

#if CLEAR_STUCONTACTREF_BEFORE_INSERTING_NEW_RECORDS
    private const bool CLEAR_STUCONTACTREF_BEFORE_INSERTING_NEW = true;
#else
    private const bool CLEAR_STUCONTACTREF_BEFORE_INSERTING_NEW = false;
#endif

    private const bool ALLOW_DELIMITERS_INSIDE_QUOTES = true;
    // definitions to denote whether a field should be linked to the PRIMARY
    // table being imported (or linked to an already existing record in that
    // primary table)
    //
    public const short TABLE_LINK_NOMATCH = 0;	// no link is needed for the field being processed
    public const short TABLE_LINK_PRIMARY = 1;	// the field being processed should be an insert for the primary table
    public const short TABLE_LINK_SECONDARY = 2;	// the field being processed should be an update for the primary (link to existing primary key value)
    // approved key_link values
    private const string KEY_LINK_USED = "YES";

    public System.Text.StringBuilder output_syntax;

	protected PlaceHolder ph_file_abbreviations_table;
	
	protected Label lbl_head_student, lbl_student;
	protected Label lbl_head_bus, lbl_bus;
	protected Label lbl_head_stucontactref, lbl_stucontactref;
	protected Label lbl_head_stucontactrefother,  lbl_stucontactrefother;
	protected Label lbl_head_contacts, lbl_contacts;
	protected Label lbl_head_contact_phone, lbl_contact_phone;
	
    protected Label lbl_manipulation_type_header;
    protected DropDownList ddl_manipulation_type;
	
    protected Label lbl_table_selection_header;
    protected DropDownList ddl_table_selection;
	
    protected Label lbl_import_description_header;
    protected Label lbl_import_description;
	
    protected Label lbl_import_greg_description_header;
    protected Label lbl_greg_import_description;
	
    protected Label lbl_import_luke_description_header;
    protected Label lbl_luke_impoprt_description;
	
    protected Label lbl_file_upload_selection;
    protected FileUpload fu_select_file;
    
    protected Label lbl_output_destination;
    protected DropDownList ddl_output_destination;
    
    protected Label lbl_verify_header;
    protected Button btn_verify;

    protected Panel pnl_preparation;
    protected Label lbl_file_label;
    protected Label lbl_file_name;

    protected Label lbl_line_endings_header;
    protected Label lbl_line_endings_type;

    protected Label lbl_field_delimiter_header;
    protected Label lbl_field_delimiter_name;

    protected Label lbl_encoding_header;
    protected Label lbl_encoding_type;

    protected Label lbl_database_name_header;
    protected Label lbl_database_name;

    protected Label lbl_error_header;
    protected Label lbl_error_message;

    protected GridView gv_field_mappings;

    protected Button btn_start_import;
    protected Label lbl_results;
	
	protected Panel pnl_select_category;
	
	protected FileUpload fu_new_school_file;
	
	protected Button btn_import;
	
	protected Label lbl_contacts_to_split;
	protected DropDownList ddl_contacts_to_split;
	
	protected DropDownList ddl_contacts;

	protected UpdatePanel up_data;
	
	protected GridView gv_select;
	
	protected Button btn_begin_import;
	
	protected Label lbl_fail, lbl_success;
	
	protected Panel pnl_test;
	
	protected Label lbl_stuRefNums;
	protected Label lbl_stuRefNums_data;
	
	protected GridView gv_results;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            PopulateManipulationTypeDDL();
            PopulateTableSelectionDDL();
            PopulateOutputDestinationDDL();
			
			UpdateImportDescription();
			
			ddl_contacts_to_split.SelectedValue = total_contacts_we_can_split.ToString();
        }

        if (fu_select_file.HasFile == true)
        {
            Session["SelectedFile"] = fu_select_file;
            lbl_file_name.Text = HttpUtility.HtmlEncode(fu_select_file.FileName);
        }
        else
        {
            if (Session["SelectedFile"] != null)
            {
                if (fu_select_file.FileName.Length <= 0 || fu_select_file.PostedFile.ContentLength != 0)
                {
                    fu_select_file = (FileUpload)Session["SelectedFile"];
                    lbl_file_name.Text = HttpUtility.HtmlEncode(fu_select_file.FileName);
                }
            }
        }
        ph_file_abbreviations_table.Visible = true;
    }

    protected void verify_OnClick(object sender, EventArgs e)
    {
        lbl_line_endings_type.Text = "";
        lbl_field_delimiter_name.Text = "";
        lbl_encoding_type.Text = "";
        lbl_database_name.Text = "";
        lbl_error_message.Text = "";
        lbl_results.Text = "";

        DataTable verify_dt = null;

        gv_field_mappings.DataSource = verify_dt;
        gv_field_mappings.DataBind();

        btn_start_import.Enabled = false;
        ph_file_abbreviations_table.Visible = true;

        // existance of file
        if (fu_select_file.HasFile == false)
        {
            if (fu_select_file.FileName.Length > 0 && fu_select_file.PostedFile.ContentLength == 0)
            {
                lbl_error_message.Text = "Unable to use file '" + HttpUtility.HtmlEncode(fu_select_file.FileName) + "' because it is 0KB.";
            }
            else
            {
                lbl_error_message.Text = "Please select a file for importing.";
            }
            return;
        }

        // get string(s) needed for decision analysis
        string file_as_string = "";
        if (ReadFileIntoString(fu_select_file, out file_as_string) == false)
        {
            return;
        }

        // determine line ending type
        string line_endings = "";
        if (DetermineLineEndings(file_as_string, out line_endings) == false)
        {
            return;
        }

        // determine field delimiter character
        string field_delimiter = "";
        int field_count = 0;
        if (DetermineDelimiterAndFieldCount(file_as_string, line_endings, out field_delimiter, out field_count) == false)
        {
            return;
        }

        // construct the structure (datatable) for storing the abbreviated mapping results
        // create new rows to hold empty
        List<string> table_name_list = new List<string>();
        List<string> column_name_list = new List<string>();
        if (BuildListOfFields(file_as_string, line_endings, field_delimiter, field_count, out table_name_list, out column_name_list) == false)
        {
            return;
        }

        // query the database -- lookup primary keys
        short secondary_table_groups;
        if (MapFieldsToDatabaseColumns(table_name_list, column_name_list, ref verify_dt, out secondary_table_groups) == false)
        {
            return;
        }

        // looping field by field, validate field contents with SQL database field type (and size/length)
        List<string> field_key_values = new List<string>();

        if (CheckFieldLengths(file_as_string, line_endings, field_delimiter, field_count,
                              verify_dt, ref field_key_values) == false)
        {
            return;
        }

        // checking collected field_key_values for inserting/linking tables
        if (CheckKeyValues(verify_dt, field_key_values) == false)
        {
            return;
        }

        // store the string with all data in session state variables
        Session["FileAsString"] = file_as_string;
        Session["LineEndings"] = line_endings;
        Session["FieldDelimiter"] = field_delimiter;
        Session["DataTableMappings"] = verify_dt;
        Session["SecondaryTableGroups"] = secondary_table_groups;

        // present the SQL preview to the page
        btn_start_import.Enabled = true;

        ph_file_abbreviations_table.Visible = false;
    }

    protected void OK_OnClick(object sender, EventArgs e)
    {
        // declare holding variables
        int loop_count = 0;
        string file_as_string;
        string line_endings;
        string field_delimiter;
        DataTable data_table_mapping;
        short secondary_table_groups;

        // retrieve variables from session state
        file_as_string = (string)Session["FileAsString"];
        line_endings = (string)Session["LineEndings"];
        field_delimiter = (string)Session["FieldDelimiter"];
        data_table_mapping = (DataTable)Session["DataTableMappings"];
        secondary_table_groups = (short)Session["SecondaryTableGroups"];

        output_syntax = new StringBuilder();

		if (file_as_string.Length > 0)
		{
			if (data_table_mapping.Rows.Count > 0)
			{
				loop_count = ImportRecords(file_as_string, line_endings, field_delimiter, data_table_mapping, secondary_table_groups);
			}
			else
			{
				lbl_error_message.Text = "DataTable data is missing.";
				return;
			}
		}
		else
		{
			lbl_error_message.Text = "File in memory is empty.";
			return;
		}

		// clear all the labels
		lbl_file_name.Text = "";
		lbl_line_endings_type.Text = "";
		lbl_field_delimiter_name.Text = "";
		lbl_encoding_type.Text = "";
		lbl_database_name.Text = "";
		lbl_error_message.Text = "";
		lbl_results.Text = loop_count.ToString() + " records imported.";

		// clear the gridview on the bottom
		data_table_mapping = null;
		gv_field_mappings.DataSource = data_table_mapping;
		gv_field_mappings.DataBind();

		// enable/disable buttons
		btn_start_import.Enabled = false;
		
		ph_file_abbreviations_table.Visible = true;

		if (ddl_output_destination.SelectedValue == "S")
		{
			lbl_results.Text = "Saving file...";
		}
    }

	
	#region populate DDLs
    private void PopulateManipulationTypeDDL()
    {
        ddl_manipulation_type.Items.Clear();

        System.Web.UI.WebControls.ListItem new_item = new System.Web.UI.WebControls.ListItem("No - UPDATE existing records", "U");
        ddl_manipulation_type.Items.Add(new_item);

        new_item = new System.Web.UI.WebControls.ListItem("Yes - INSERT new records", "I");
        ddl_manipulation_type.Items.Add(new_item);
    }

    private void PopulateTableSelectionDDL()
    {
        string table_name_a = SqlTableDefinitions.GetAYearTablename("Students");
        string table_name_b = "StuContactRefOther";

        string table_name_c = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        string table_name_d = "StuContactRef";

        string table_name_e = "Contacts";
        string table_name_f = "ContactsPhones";

        ddl_table_selection.Items.Clear();
        System.Web.UI.WebControls.ListItem new_item;
        if (ddl_manipulation_type.SelectedValue == "U")
        {
            new_item = new System.Web.UI.WebControls.ListItem(table_name_a, "'" + table_name_a + "'");
            ddl_table_selection.Items.Add(new_item);

            new_item = new System.Web.UI.WebControls.ListItem(table_name_a + " and " + table_name_b, "'" + table_name_a + "','" + table_name_b + "'");
            ddl_table_selection.Items.Add(new_item);

            new_item = new System.Web.UI.WebControls.ListItem(table_name_a + " and " + table_name_c, "'" + table_name_a + "','" + table_name_c + "'");
            ddl_table_selection.Items.Add(new_item);
        }
        else if (ddl_manipulation_type.SelectedValue == "I")
        {
            new_item = new System.Web.UI.WebControls.ListItem(table_name_a, "'" + table_name_a + "'");
            ddl_table_selection.Items.Add(new_item);

            new_item = new System.Web.UI.WebControls.ListItem(table_name_e, "'" + table_name_e + "'");
            ddl_table_selection.Items.Add(new_item);

            new_item = new System.Web.UI.WebControls.ListItem(table_name_e + " and " + table_name_f, "'" + table_name_e + "','" + table_name_f + "'");
            ddl_table_selection.Items.Add(new_item);

            new_item = new System.Web.UI.WebControls.ListItem(table_name_a + " and " + table_name_d + " and " + table_name_e + " and " + table_name_f, "'" + table_name_a + "','" + table_name_d + "','" + table_name_e + "','" + table_name_f + "'");
            ddl_table_selection.Items.Add(new_item);
        }
    }

    private void PopulateOutputDestinationDDL()
    {
        ddl_output_destination.Items.Clear();
        ddl_output_destination.Items.Add(new System.Web.UI.WebControls.ListItem("Current database", "C"));
        ddl_output_destination.Items.Add(new System.Web.UI.WebControls.ListItem("Output script file", "S"));
    }
    #endregion

    protected void manipulation_type_index_changed(object sender, EventArgs e)
    {
        PopulateTableSelectionDDL();
        
        UpdateImportDescription();
    }

    protected void table_selection_index_changed(object sender, EventArgs e)
    {
        UpdateImportDescription();
    }

    protected void UpdateImportDescription()
    {
        string table_name_a = SqlTableDefinitions.GetAYearTablename("Students");
        string table_name_b = "StuContactRefOther";
        string table_name_c = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        string table_name_d = "StuContactRef";
        string table_name_e = "Contacts";
        string table_name_f = "ContactsPhones";

        if (ddl_manipulation_type.SelectedValue == "U")
        {
            if(ddl_table_selection.SelectedItem.Text.Equals (table_name_a))
            {
                lbl_import_description.Text = "Update existing Student records from the import file.";
                lbl_greg_import_description.Text = "ditto";
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(table_name_a + " and " + table_name_b))
            {
                lbl_import_description.Text = "Update existing Student records and StuContactRefOther records from the import file.";
                lbl_greg_import_description.Text = "ditto";
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(table_name_a + " and " + table_name_c))
            {
                lbl_import_description.Text = "Update existing Student records and StudentBusInfo records from the import file. Creates StudentBusInfo records if they don't exist.";
                lbl_greg_import_description.Text = "ditto";
            }
        }
        else if (ddl_manipulation_type.SelectedValue == "I")
        {
            if (ddl_table_selection.SelectedItem.Text.Equals(table_name_a))
            {
                lbl_import_description.Text = "Create new Student records and then update them from the import file.";
                lbl_greg_import_description.Text = "ditto";
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(table_name_e))
            {
                lbl_import_description.Text = "Create new Contact records and then update them from the import file.";
                lbl_greg_import_description.Text = "ditto";
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(table_name_e + " and " + table_name_f))
            {
                lbl_import_description.Text = "Create new Contact records and then update them from the import file. Create Phone records only if they exist in the import file, then update them from the import file.";
                lbl_greg_import_description.Text = "ditto";
            }
            else if (ddl_table_selection.SelectedItem.Text.Equals(table_name_a + " and " + table_name_d + " and " + table_name_e + " and " + table_name_f))
            {
                lbl_import_description.Text = "Create new Student, StuContactRef, and Contact records and then update them from the import file. Create Phone records only if they exist in the import file, then update them from the import file.";
                lbl_greg_import_description.Text = "Does not handle ContactPhones (which it is supposed to) or StuContactRefOther (yet) - must do in second stage as an update - make sure you have matching key between initial INSERT and subsequent UPDATE.";
            }
        }
    }

    protected bool ReadFileIntoString(FileUpload incoming_file, out string file_as_string)
    {
        int bytes_in_file = incoming_file.PostedFile.ContentLength;
        byte[] file_in_bytes = new byte[bytes_in_file];
        System.IO.Stream incoming_file_stream = incoming_file.FileContent;

        file_as_string = "";

        // read the file into a byte array
        try
        {
            if (incoming_file_stream.CanRead == true)
            {
                incoming_file_stream.Position = 0;
                if (incoming_file_stream.Read(file_in_bytes, 0, bytes_in_file) == 0)
                {
                    lbl_error_message.Text = "0 bytes read from selected file.";
                    return false;
                }
            }
            else
            {
                lbl_error_message.Text = "The file stream does not support reading.";
                return false;
            }
        }
        catch
        {
            string file_name = incoming_file.FileName;
            lbl_error_message.Text = "Error loading file [" + HttpUtility.HtmlEncode(file_name) + "] into memory.";
            return false;
        }

        // convert the byte array to a string
        try
        {
            System.Text.Encoding selected_encoding = GetSelectedEncoding();
            lbl_encoding_type.Text = selected_encoding.EncodingName.ToString();

            file_as_string = selected_encoding.GetString(file_in_bytes);
        }
        catch
        {
            lbl_error_message.Text = "Error trying to convert Byte[] to String.";
        }

        return true;
    }

    protected System.Text.Encoding GetSelectedEncoding()
    {
        // following code page will result in 1:1 conversion from Byte[] to String -- in other words, the value as its supposed to appear
        uint ISO_8859_1_CODE_PAGE = 28591;

        return System.Text.Encoding.GetEncoding(Convert.ToInt32(ISO_8859_1_CODE_PAGE));
    }

    protected bool DetermineLineEndings(string file_as_string, out string line_endings)
    {
        int windows_endings_count = Common_thread_safe.NumberOfOccurrencesOfString(file_as_string, "\r\n");
        int macOS_endings_count = Common_thread_safe.NumberOfOccurrencesOfString(file_as_string, "\r");
        int unix_endings_count = Common_thread_safe.NumberOfOccurrencesOfString(file_as_string, "\n");

        if (macOS_endings_count > 0 && unix_endings_count == 0 && windows_endings_count == 0)
        {
            line_endings = "\r";
            lbl_line_endings_type.Text = "MacOS";
            return true;
        }
        if (macOS_endings_count == 0 && unix_endings_count > 0 && windows_endings_count == 0)
        {
            line_endings = "\n";
            lbl_line_endings_type.Text = "Unix";
            return true;
        }
        if (macOS_endings_count == windows_endings_count && unix_endings_count == windows_endings_count)
        {
            line_endings = "\r\n";
            lbl_line_endings_type.Text = "Windows";
            return true;
        }

        if (macOS_endings_count == 0 && unix_endings_count == 0 && windows_endings_count == 0)
        {
            line_endings = "\r\n";
            lbl_line_endings_type.Text = "No line endings found -- using Windows line endings";
            return true;
        }

        line_endings = "\r\n";
        lbl_error_message.Text = "Mixed line endings found.";
        lbl_line_endings_type.Text = "Occurrences: Windows (" + windows_endings_count.ToString() + "), MacOS (" + macOS_endings_count.ToString() + "), Unix (" + unix_endings_count.ToString() + ")";

        return false;
    }

    protected bool DetermineDelimiterAndFieldCount(string file_as_string, string line_endings, out string field_delimiter, out int field_count)
    {
        // data returned from function
        int number_of_field_delimiters_per_line = 0;

        // looping variable
        string candidate_delimiter = "";
        field_count = 0;
        
        // built a list of candidate delimiter bytevalues
        // used a list so that they were checked in a specific order for valid testing
        for (short delimiter_directory_index = 0; delimiter_directory_index < DELIMITER_DIRECTORY.Count; delimiter_directory_index++)
        {
             candidate_delimiter = DELIMITER_DIRECTORY[ Convert.ToInt16(delimiter_directory_index)].value;
            // loop through each candidate delimiter
            //      loop through each line
            //            count existance of candidate delimiter on each line
            // if delimiters the same for all lines, then candidate is selected -- number of delimiters per line is recorded

            // set the delimiter count for line 1 -- this becomes the common delimiter counter to test for consistency from line to line
            if (IsDelimiterConsistent(file_as_string, candidate_delimiter, line_endings, out number_of_field_delimiters_per_line) == true)
            {
                // is this a valid delimiter -- at least 1 can be found?
                if (number_of_field_delimiters_per_line > 0)
                {
                    // setting the selected variable
                    field_delimiter = candidate_delimiter;

                    // by definition, (number of delimiters)+1 == number of fields
                    field_count = number_of_field_delimiters_per_line + 1;

                    lbl_field_delimiter_name.Text = DELIMITER_DIRECTORY[ Convert.ToInt16(delimiter_directory_index)].name;

                    return true;
                }
            }
            else
            {
                field_delimiter = "";
                lbl_error_message.Text = "Number of fields inconsistent between lines.  Is header strip correct?";
                return false;
            }
        }

        field_delimiter = "";
        lbl_error_message.Text = "Unable to determine field delimiter.";
        return false;
    }

    protected bool IsDelimiterConsistent(string string_to_check, string delimiter_to_check, string line_endings, out int delimiters_per_line)
    {
        int first_line_delimiters_per_line = 0;
        int one_line_delimiters_per_line = 0;

        bool detection_status = true;

        // get the first line manually
        int position_index = 0;
        bool is_last_record;
        string line_as_string = GetNextString(string_to_check, line_endings, ref position_index, out is_last_record); // first record
        // count the number of fields on the first line (will use this value as a comparison to all the following lines)
        first_line_delimiters_per_line = Common_thread_safe.NumberOfOccurrencesOfString(line_as_string, delimiter_to_check);

        // loop thru each subsequent line
        line_as_string = GetNextString(string_to_check, line_endings, ref position_index, out is_last_record); // second record
        while (line_as_string.Length > 0)
        {
            // count the number of fields on this line
            int delimiter_position_on_this_line = 0;

            string field_from_this_line = GetNextString(line_as_string, delimiter_to_check, ref delimiter_position_on_this_line, out is_last_record);
            one_line_delimiters_per_line = 0;

            bool done = false;
            while (done == false)
            {
                if (is_last_record == false)
                {
                    one_line_delimiters_per_line = one_line_delimiters_per_line + 1;
                }

                done = is_last_record;

                field_from_this_line = GetNextString(line_as_string, delimiter_to_check, ref delimiter_position_on_this_line, out is_last_record);
            }

            if (first_line_delimiters_per_line != one_line_delimiters_per_line)
            {
                detection_status = false;
                break;
            }

            line_as_string = GetNextString(string_to_check, line_endings, ref position_index, out is_last_record);
        }

        if (detection_status == true)
        {
            delimiters_per_line = first_line_delimiters_per_line;
        }
        else
        {
            delimiters_per_line = 0;
        }

        return detection_status;
    }

    protected string GetNextString(string string_to_read, string string_delimiter, ref int starting_position, out bool is_last_record)
    {
        // return string
        string one_string = "";

        // initialize output flags
        bool delimiter_removed = true;
        is_last_record = false;

        if (starting_position < string_to_read.Length && starting_position >= 0)
        {
            // initialize variables for enclosing quote mark
            int end_position;

            // eat opening quote mark
            if (ALLOW_DELIMITERS_INSIDE_QUOTES == true)
            {
                if (IsTheCharacterAQuoteMark(string_to_read[starting_position]) == true)
                {
                    // look for field-end-quote plus delimiter
                    // store payload between quotes, removing quotes
                    
                    end_position = string_to_read.IndexOf(string_to_read[starting_position].ToString() + string_delimiter, starting_position + 1);
                    
                    // allow for EOLN without the delimiter
                    if (end_position == -1)
                    {
                        // no delimiter present -- next character MUST be a
                        // quote mark (and its the last character to be checked)
                        end_position = string_to_read.IndexOf(string_to_read[starting_position], starting_position + 1);

                        if (end_position != -1 && end_position >= 0)
                        {
                            if (end_position + 1 == string_to_read.Length)
                            {
                                // get the field content
                                starting_position = starting_position + 1;
                                one_string = string_to_read.Substring(starting_position, end_position - starting_position);

                                // seek to the last character in the field buffer (which should be the ending quote)
                                starting_position = end_position + 1;

                                // flag that we understand this is supposed to be the last field
                                // there is no trailing delimiter at the end of this record (which we can exclude as illegal data)
                                is_last_record = true;

                                return one_string;
                            }
                        }
                    }
                    else if (end_position >= 0)
                    {
						// get the field content
                        starting_position = starting_position + 1;
                        one_string = string_to_read.Substring(starting_position, end_position - starting_position);

                        // skip the closing quote and the delimiter
                        starting_position = end_position + string_delimiter.Length + 1;

                        return one_string;
                    }
                }
            }

            end_position = string_to_read.IndexOf(string_delimiter, starting_position);

            if (end_position == -1)
            {
                // figure out the end of the string
                end_position = string_to_read.Length;

                // delimiter not detected at the end of the string
                // no need to eat the delimiter in the substr
                delimiter_removed = false;
            }

            one_string = string_to_read.Substring(starting_position, end_position - starting_position);

            // handle eating trailing delimiter (but not always)
            if (delimiter_removed == true)
            {
                starting_position = end_position + string_delimiter.Length;
            }
            else
            {
                // didn't find delimiter, so didn't eat it
                // this means, the next "get" will return an empty string
                // also means there are no more fields to be checked in the list
                starting_position = end_position;

                is_last_record = true;
            }
        }
        else
        {
            if (starting_position >= string_to_read.Length)
            {
                is_last_record = true;
            }
        }

        return one_string;
    }

    protected bool DataFitsField(string one_field, ref DataTable dt_field_mappings, short field_order)
    {
        string data_type = System.Convert.ToString(dt_field_mappings.Rows[field_order]["DATA_TYPE"]);
        string column_type = System.Convert.ToString(dt_field_mappings.Rows[field_order]["COLUMN_TYPE"]);
        string column_length = System.Convert.ToString(dt_field_mappings.Rows[field_order]["MAX_LEN"]);

        string column_data_type_trimmed = "";
        bool is_last_record;

        /*
         * "CHAR", "CHAR BINARY", "CHAR(M) BINARY"
         * "VARCHAR(M)", "VARCHAR(M) BINARY", "VARCHAR BINARY(M)"
         * "TINYTEXT"
         * "TINYBLOB"
         * "TEXT(M)", "TEXT(M) BINARY", "TEXT", "Text BINARY"
         * "BLOB(M)", "BLOB"
         * "MEDIUMTEXT"
         * "MEDIUMBLOB"
         * "LONGTEXT"
         * "LONGBLOB"
         * "ENUM('<comma delimited list>'...)"
         * "SET('<comma delimited list>')"
         * "INT"
         * "INT UNSIGNED"
         * "INT(M)"
         * "INT(M) UNSIGNED"
         * "INT(M) ZEROFILL"
         * "INT(M) UNSIGNED ZEROFILL"
         * "INT"
         * "INT UNSIGNED"
         * "INT(M) UNSIGNED ZEROFILL"
         * "TINYINT(M)"
         * "TINYINT(M) UNSIGNED"
         * "TINYINT(M) ZEROFILL"
         * "TINYINT(M) UNSIGNED ZEROFILL"
         * "SMALLINT(M)"
         * "SMALLINT(M) UNSIGNED"
         * "SMALLINT(M) ZEROFILL"
         * "SMALLINT(M) UNSIGNED ZEROFILL"
         * "MEDIUMINT(M)"
         * "MEDIUMINT(M) UNSIGNED"
         * "MEDIUMINT(M) ZEROFILL"
         * "MEDIUMINT(M) UNSIGNED ZEROFILL"
         * "BIGINT(M)"
         * "BIGINT(M) UNSIGNED"
         * "BIGINT(M) ZEROFILL"
         * "BIGINT(M) UNSIGNED ZEROFILL"
        */

        // evaluation outside do loop
        int first_open_parenthesis = column_type.IndexOf("(");
        int first_comma = column_type.IndexOf(",");
        int first_close_parenthesis = column_type.IndexOf(")");

        string num_spec_full_value = "";
        short num_spec_int_left = 0;
        string num_spec_int_left_local = "";
        short num_spec_int_right = 0;
        short num_spec_decimals = 0;
        
        // discovers data length and table field type -- splits one long string into 2 shorter ones
        if (first_open_parenthesis != -1 && first_close_parenthesis != -1)
        {
            // discover the data type (without the size)
            column_data_type_trimmed = column_type.Substring(0, first_open_parenthesis) + column_type.Substring(first_close_parenthesis + 1, column_type.Length - 1 - first_close_parenthesis);

            // discover the length within parenthesis
            num_spec_full_value = column_type.Substring(first_open_parenthesis + 1, first_close_parenthesis - first_open_parenthesis - 1);

            // check for numeric input data type AND only an int specifier
            if (first_comma == -1)
            {
                // no comma, so only one number to work with -- just the size of the number

                // get the number used in the number spec
                num_spec_int_left = Convert.ToInt16(num_spec_full_value);
            }
            else
            {
                // there was a two part number (x, y)
                // also need this additional integer and decimal handling

                // initialize variables for function call
                int reference_position = 0;
                num_spec_int_left_local = GetNextString(num_spec_full_value, ",", ref reference_position, out is_last_record);
                string num_spec_decimals_local = GetNextString(num_spec_full_value, ",", ref reference_position, out is_last_record);

                // split the information
                num_spec_int_right = Convert.ToInt16(num_spec_int_left_local);
                num_spec_decimals = Convert.ToInt16(num_spec_decimals_local);
            }
        }
        else
        {
            column_data_type_trimmed = column_type;
        }

        // do analysis on a per data type basis
        if (data_type.ToUpper().Equals("DATE"))
        {
            try
            {
                Common_thread_safe.ReformatDateForMySQL(one_field);
            }
            catch
            {
                lbl_error_message.Text = "Improper " + data_type + " formatting for '" + HttpUtility.HtmlEncode(one_field) + "'.";
                return false;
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
                lbl_error_message.Text = "Improper " + data_type + " formatting for '" + HttpUtility.HtmlEncode(one_field) + "'.";
                return false;
            }
        }
        else if (column_data_type_trimmed.ToUpper().Equals("TINYINT"))
        {
            // confirm not larger than -128 to 127
            if (IntegerTypeOkay(one_field, column_data_type_trimmed, -128, 127) == false)
            {
                return false;
            }
        }
        else if (column_data_type_trimmed.ToUpper().Equals("TINYINT UNSIGNED"))
        {
            // confirm not larger than 0 to 255
            if (IntegerTypeOkay(one_field, column_data_type_trimmed, 0, 255) == false)
            {
                return false;
            }
        }
        else if (column_data_type_trimmed.ToUpper().Equals("SMALLINT"))
        {
            // confirm not larger than -32768 to 32767
            if (IntegerTypeOkay(one_field, column_data_type_trimmed, -32768, 32767) == false)
            {
                return false;
            }
        }
        else if (column_data_type_trimmed.ToUpper().Equals("SMALLINT UNSIGNED"))
        {
            // confirm not larger than 0 to 65,535
            if (IntegerTypeOkay(one_field, column_data_type_trimmed, 0, 65535) == false)
            {
                return false;
            }
        }
        else if (column_data_type_trimmed.ToUpper().Equals("MEDIUMINT"))
        {
            // confirm not larger than -8388608 to 8388607
            if (IntegerTypeOkay(one_field, column_data_type_trimmed, -8388608, 8388607) == false)
            {
                return false;
            }
        }
        else if (column_data_type_trimmed.ToUpper().Equals("MEDIUMINT UNSIGNED"))
        {
            // confirm not larger than 0 to 16,777,215
            if (IntegerTypeOkay(one_field, column_data_type_trimmed, 0, 16777215) == false)
            {
                return false;
            }
        }
        else if (column_data_type_trimmed.ToUpper().Equals("INT"))
        {
            // confirm not larger than -2,147,483,648 to 2,147,483,647
            if (IntegerTypeOkay(one_field, column_data_type_trimmed, -2147483648, 2147483647) == false)
            {
                return false;
            }
        }
        else if (column_data_type_trimmed.ToUpper().Equals("INT UNSIGNED"))
        {
            // confirm not larger than 0 to 4,294,967,295
            if (IntegerTypeOkay(one_field, column_data_type_trimmed, 0, 4294967295) == false)
            {
                return false;
            }
        }
        else if (column_data_type_trimmed.ToUpper().Equals("BIGINT") || column_data_type_trimmed.ToUpper().Equals("BIGINT UNSIGNED"))
        {
            // can't convert 64-bit number into 64-bit containter
        }
        else if (data_type.ToUpper().Equals("CHAR"))
        {
            if (one_field.Length > num_spec_int_left)
            {
                lbl_error_message.Text = "String '" + HttpUtility.HtmlEncode(one_field) + "' too long for " + HttpUtility.HtmlEncode(column_type) + ".";
                return false;
            }
        }
        else if (data_type.ToUpper().Equals("VARCHAR"))
        {
            if (one_field.Length > num_spec_int_left)
            {
                lbl_error_message.Text = "String '" + HttpUtility.HtmlEncode(one_field) + "' too long for " + HttpUtility.HtmlEncode(column_type) + ".";
                return false;
            }
        }
        else if (data_type.ToUpper().Equals("FLOAT"))
        {
            // look for a single element
            // look for a period within the string
            int position = one_field.IndexOf(".");
            if (position == -1)
            {
                // we only have an integer type
                if (one_field.Length > (num_spec_int_right - num_spec_decimals))
                {
                    lbl_error_message.Text = "'" + HttpUtility.HtmlEncode(one_field) + "' is too large for field " + HttpUtility.HtmlEncode(column_type) + ".";
                    return false;
                }
            }
            else
            {
                // we have a decimal point
                if ((one_field.Length - 1) <= num_spec_int_right)
                {
                    if ((one_field.Length - 1 - position) > num_spec_decimals)
                    {
                        lbl_error_message.Text = "'" + HttpUtility.HtmlEncode(one_field) + "' has too many decimal places for field " + HttpUtility.HtmlEncode(column_type) + ".";
                        return false;
                    }
                }
                else
                {
                    lbl_error_message.Text = "'" + HttpUtility.HtmlEncode(one_field) + "' is too large for field " + HttpUtility.HtmlEncode(column_type) + ".";
                    return false;
                }
            }
        }
        else if (data_type.ToUpper().Equals("TEXT"))
        {
            // do nothing -- no size to test against
        }
        else
        {
            lbl_error_message.Text = "Unable to determine maximum size/length of field " + column_type + ".";
            return false;
        }

        // if made it this far, then everything needed to be okay with field length
        return true;
    }

    protected bool AddKeyFieldToList(string one_field, DataTable dt_field_mappings, short field_order, ref List<string> key_values)
    {
        // only need to add fields to the list if they are part of an update operation
        if (ddl_manipulation_type.SelectedValue == "U")
        {
            if (System.Convert.ToString(dt_field_mappings.Rows[field_order]["KEY_LINK"]).Equals(KEY_LINK_USED) == true)
            {
                key_values.Add(one_field);

                return true;
            }
        }

        return false;
    }

    protected bool IntegerTypeOkay(string one_field, string data_type_trimmed, long minimum_value_allowed, long maximum_value_allowed)
    {
        long temp_int;

        try
        {
            if (one_field.Length > 0)
            {
                temp_int = Convert.ToInt64(one_field);
            }
            else
            {
                temp_int = 0;
            }
        }
        catch // Overflow
        {
            lbl_error_message.Text = "Unable to temporarily convert " + HttpUtility.HtmlEncode(one_field) + " to an Int64 for checking.";
            return false;
        }

        if (temp_int < minimum_value_allowed || temp_int > maximum_value_allowed)
        {
            lbl_error_message.Text = temp_int.ToString() + " does not fit into range of type " + data_type_trimmed + ". Range is " + minimum_value_allowed.ToString() + " to " + maximum_value_allowed.ToString() + ".";
            return false;
        }

        return true;
    }

    protected string TrimString(string string_to_trim)
    {
        string trimmed_string = string_to_trim.Trim();
        
        // check for enclosing quote marks
        if (trimmed_string.Length >= 2)
        {
            char left_char = trimmed_string[0];
            char right_char = trimmed_string[trimmed_string.Length - 1];

            if (left_char.Equals(right_char))
            {
                if (IsTheCharacterAQuoteMark(left_char) == true)
                {
                    // remove the first character
                    trimmed_string = trimmed_string.Remove(0, 1);

                    // remove the last character
                    trimmed_string = trimmed_string.Remove(trimmed_string.Length - 1, 1);
                }
            }

            // trim the string again
            trimmed_string = trimmed_string.Trim();
        }

        return trimmed_string;
    }

    protected bool IsTheCharacterAQuoteMark(char character_to_check)
    {
        for (short quote_mark_directory_index = 0; quote_mark_directory_index < QUOTE_MARK_DIRECTORY.Count; quote_mark_directory_index++)
        {
            if (character_to_check.Equals(QUOTE_MARK_DIRECTORY[ Convert.ToInt16(quote_mark_directory_index)]) == true)
            {
                return true;
            }
        }

        return false;
    }

    protected bool BuildListOfFields(string file_as_string, string line_endings, string field_delimiter, int field_count,
                                     out List<string> table_name_list, out List<string> column_name_list)
    {
        // return data items
        table_name_list = new List<string>();
        column_name_list = new List<string>();

        // local variables
        int position_index = 0;
        bool is_last_record;
        
        // read the first line manually
        string first_line = GetNextString(file_as_string, line_endings, ref position_index, out is_last_record); // first record

        // process the first line
        position_index = 0;
        string field = GetNextString(first_line, field_delimiter, ref position_index, out is_last_record);
        while (field.Length > 0)
        {
            if (field.Contains(".") == true)
            {
                int field_position = 0;
                string local_table_name = GetNextString(field, ".", ref field_position, out is_last_record);
                local_table_name = TrimString(local_table_name);
                table_name_list.Add(local_table_name);

                string colum_name = GetNextString(field, ".", ref field_position, out is_last_record);
                colum_name = TrimString(colum_name);
                column_name_list.Add(colum_name);
            }
            else
            {
                field = TrimString(field);
                table_name_list.Add("");
                column_name_list.Add(field);
            }

            field = GetNextString(first_line, field_delimiter, ref position_index, out is_last_record);
        }

        return true;
    }
}
