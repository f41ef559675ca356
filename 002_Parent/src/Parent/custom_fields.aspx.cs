/*
 * Walks a parent through the custom registration questions of each of their students, one student
 * at a time. On the first load it builds the student list and renders the first student's
 * questions. It drops non-members unless the building's settings include inactive students. Next
 * and Back save the current answers to the submissions custom-field table, move a view-state index
 * and reload. Answers are read from the submissions table if the student already has submitted
 * answers there, otherwise from the student's stored custom data. Skip-to rules hide the questions
 * after an "N" or blank answer. The index, count, student list and parsed student number all
 * persist across postbacks through view state.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using GalmeNia;
using TelmeLio;
using LantaVo;

namespace Parent
{
    public partial class custom_fields : System.Web.UI.Page
    {
        /// <summary>
        /// Student number taken from the part of the selected dropdown value before the '-'.
        /// LoadStudentCustomFields sets it, and every query and insert for the current student is
        /// built from it.
        /// </summary>
        public string pStuRefNum
        {
            get { return (string)ViewState["StuRefNum"] ?? string.Empty; }
            set { ViewState["StuRefNum"] = value; }
        }

        /// <summary>
        /// Building number from the part after the '-', padded to three digits. It is converted
        /// back to an int for table names, so the padding does not change the number: "7" becomes
        /// "007", then 7.
        /// </summary>
        public string pBuildingNumber
        {
            get { return (string)ViewState["pBuildingNumber"] ?? string.Empty; }
            set { ViewState["pBuildingNumber"] = value; }
        }

        /// <summary>
        /// The filtered student list is kept in view state so postbacks reuse it without querying
        /// again; it is null until LoadStudentsOfParent runs.
        /// </summary>
        public DataTable studentsOfParent
        {
            get { return (DataTable)ViewState["studentsOfParent"] ?? null; }
            set { ViewState["studentsOfParent"] = value; }
        }

        /// <summary>
        /// Number of students after filtering, captured on the first load. btn_next_Click compares
        /// pIndex against it to detect the end of the list; it returns 0 when unset.
        /// </summary>
        public int pNumStudents
        {
            get
            {
                if (ViewState["pNumStudents"] == null)
                {
                    return 0;
                }
                else
                {
                    return (int)ViewState["pNumStudents"];
                }
            }

            set { ViewState["pNumStudents"] = value; }
        }

        /// <summary>
        /// Zero-based position of the current student. studentsOfParent and ddl_student_names are
        /// both indexed by it, so they must stay in the same row order.
        /// </summary>
        public int pIndex
        {
            get
            {
                if (ViewState["pIndex"] == null)
                {
                    return 0;
                }
                else
                {
                    return (int)ViewState["pIndex"];
                }
            }

            set { ViewState["pIndex"] = value; }
        }

        #region BUTTON HANDLING

        /// <summary>
        /// Data is loaded only on the first request; later requests are Next or Back postbacks that
        /// rely on view state and the repeater's own state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Page.IsPostBack == false)
            {
                //button enablig and disabling
                btn_back.Enabled = false;

                // Filters and binds the students first, because the count and the dropdown
                // selection below depend on the bound list.
                LoadStudentsOfParent();
                // The count is taken after LoadStudentsOfParent has removed filtered-out rows, so
                // it matches the number of dropdown items.
                pNumStudents = studentsOfParent.Rows.Count;
                pIndex = 0;
                // The dropdown must be selected before loading: LoadStudentCustomFields reads the
                // student number and building from the selected value, not from pIndex.
                ddl_student_names.SelectedIndex = pIndex;
                LoadStudentCustomFields();
            }
        }

        /// <summary>
        /// Renders the questions for the student selected in ddl_student_names. It resolves the
        /// student's number, building and grade, and chooses the table the answers come from. It
        /// then binds the repeater and sets each row's input control, visibility and client-side
        /// handlers.
        /// </summary>
        protected void LoadStudentCustomFields()
        {
            lbl_nothing_to_display.Visible = false;

            pStuRefNum = GetStuRefNum();
            pBuildingNumber = GetStuBuildingNum();
            // Must come after pStuRefNum is set, because GetStuGradeLevel queries by pStuRefNum.
            string gradeLevelForQuery = GetStuGradeLevel();

            lbl_student.Visible = true;
            lbl_student_name.Visible = true;
            // The name comes from the row at pIndex, while the number and building come from the
            // dropdown's selected value. The two agree only while the dropdown is selected at
            // pIndex.
            lbl_student_name.Text = studentsOfParent.Rows[pIndex]["FirstName"].ToString() + " " +
                studentsOfParent.Rows[pIndex]["LastName"].ToString();

            // The zero-padded building text becomes an int for the table-name helpers, e.g. "012"
            // gives 12.
            int buildingNum = Convert.ToInt32(pBuildingNumber);

            // The descriptions, listing and student-data table names are built from the building
            // number; the submissions custom table name is built without it.
            string TableDescriptions = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_TableDescriptions", buildingNum);
            string YearTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing", buildingNum);
            string StudentCustomData = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_StudentData", buildingNum);
            string SubmissionsCustomTable = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");

            #region LOAD CUSTOM QUESTIONS

            DataTable customDS = new DataTable();

            // Probe query: it returns rows only if this student already has submitted answers for
            // current-year student-submission questions. Only its row count is used, to choose
            // which table supplies the answers. It does not filter by grade.
            if (DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum " +
                                                    ", CONCAT(m.ColumnName, ':') AS ColumnName " +
                                                    ", m.AdditionalInformation " +
                                                    ", i.DataField " +
                                                    ", m.DataType " +
                                                    ", IFNULL(m.Length, 0) AS Length " +
                                                    ", y.IsRequiredDuringRegistration " +
                                                    ", y.IsCurrentYear " +
                                                    ", y.SortOrder " +
                                                    ", y.SkipToQuestion " +
                                                        "FROM " + TableDescriptions + " m " +
                                                        "JOIN " + YearTable + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 AND y.IsStudentSubmission = 1 " +
                                                        "JOIN " + SubmissionsCustomTable + " i ON i.CustomFieldNum = m.CustomFieldNum AND i.StuRefNum = " + pStuRefNum + ";").Rows.Count > 0)
            {
                // Answers come from the submissions custom table. The LEFT JOIN keeps unanswered
                // questions with a null DataField. The grade text is spliced into the column name,
                // e.g. grade "5" gives y.Grade5Displayed, so only questions shown for that grade
                // are listed.
                customDS = DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum , m.Year , CONCAT(m.ColumnName, ':') AS ColumnName , m.AdditionalInformation " +
                                                        ", m.DataType , IFNULL(m.Length, 0) AS Length , y.IsRequiredDuringRegistration , y.IsCurrentYear , y.SortOrder , y.SkipToQuestion , i.DataField " +
                                                        "FROM " + TableDescriptions + " m JOIN " + YearTable + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 AND y.IsStudentSubmission = 1 AND y.Grade" + gradeLevelForQuery + "Displayed = 1 " +
                                                        "LEFT JOIN " + SubmissionsCustomTable + " i ON i.CustomFieldNum = m.CustomFieldNum AND i.StuRefNum = " + pStuRefNum + " " +
                                                        "ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");
                // Counts current-year questions left out for this student: those not for student
                // submission, those not shown for this grade, or both. Only the count is kept, in
                // a hidden field posted with the page.
                DataTable queryTable = DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum FROM " + TableDescriptions + " m JOIN " + YearTable + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 AND ((y.IsStudentSubmission = 0 " +
                                                        "AND y.Grade" + gradeLevelForQuery + "Displayed = 0) OR (y.IsStudentSubmission = 1 AND y.Grade" + gradeLevelForQuery + "Displayed = 0) OR (y.IsStudentSubmission = 0 AND y.Grade" + gradeLevelForQuery + "Displayed = 1)) LEFT JOIN " + SubmissionsCustomTable + " i ON i.CustomFieldNum = m.CustomFieldNum AND i.StuRefNum = " + pStuRefNum + " " +
                                                        "ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");
                hdn_rpt_custom_hidden_row_count.Value = queryTable.Rows.Count.ToString();
            }
            else
            {
                // Same question list and ordering as the other branch, but answers come from the
                // per-building student data table. This is used while the student has no submitted
                // answers.
                customDS = DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum , m.Year , CONCAT(m.ColumnName, ':') AS ColumnName , m.AdditionalInformation " +
                                                        ", m.DataType , IFNULL(m.Length, 0) AS Length , y.IsRequiredDuringRegistration , y.IsCurrentYear , y.SortOrder , y.SkipToQuestion , s.DataField " +
                                                        "FROM " + TableDescriptions + " m JOIN " + YearTable + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 AND y.IsStudentSubmission = 1 AND y.Grade" + gradeLevelForQuery + "Displayed = 1 " +
                                                        "LEFT JOIN " + StudentCustomData + " s ON s.CustomFieldNum = m.CustomFieldNum AND s.StuRefNum = " + pStuRefNum + " " +
                                                        "ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");
                // Same left-out question count as the other branch, joined to the student data
                // table instead of the submissions table.
                DataTable queryTable = DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum FROM " + TableDescriptions + " m JOIN " + YearTable + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 AND ((y.IsStudentSubmission = 0 " +
                                                        "AND y.Grade" + gradeLevelForQuery + "Displayed = 0) OR (y.IsStudentSubmission = 1 AND y.Grade" + gradeLevelForQuery + "Displayed = 0) OR (y.IsStudentSubmission = 0 AND y.Grade" + gradeLevelForQuery + "Displayed = 1)) LEFT JOIN " + StudentCustomData + " s ON s.CustomFieldNum = m.CustomFieldNum AND s.StuRefNum = " + pStuRefNum + " " +
                                                        "ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");
                hdn_rpt_custom_hidden_row_count.Value = queryTable.Rows.Count.ToString();
            }

            // DataBind raises rpt_custom_ItemDataBound for each row, which sets hdn_showing_dll
            // before the loop below and UpdateCustomFieldData read it.
            rpt_custom.DataSource = customDS;
            rpt_custom.DataBind();

            // The number of shown questions goes into a hidden field, next to the count of
            // left-out questions.
            hdn_rpt_custom_row_count.Value = rpt_custom.Items.Count.ToString();

            // Collects the SortOrder values to hide. For each question whose skip target lies
            // after it and whose answer is "N" or empty, every question strictly between the two
            // is hidden. For example, SortOrder 3, SkipToQuestion 7 and a blank answer hide 4, 5
            // and 6; an answer of "Y" hides none.
            List<int> indexesToNotDisplay = new List<int>();

            foreach (DataRow dr in customDS.Rows)
            {
                // SortOrder and SkipToQuestion must be non-null numbers; a null value becomes ""
                // and Convert.ToInt32 throws FormatException.
                int sortOrder = Convert.ToInt32(dr["SortOrder"].ToString());
                int skipToQuestion = Convert.ToInt32(dr["SkipToQuestion"].ToString());
                // A null DataField from the LEFT JOIN becomes "" through ToString, so an
                // unanswered question counts the same as "N". ToUpper makes "n" match too.
                string data = dr["DataField"].ToString().ToUpper();
                if (skipToQuestion > 0 && sortOrder < skipToQuestion)
                {
                    if (data == "N" || data == "" || data == null)
                    {
                        for (int i = sortOrder + 1; i < skipToQuestion; i++)
                        {
                            indexesToNotDisplay.Add(i);
                        }
                    }
                }
            }


            // Repeater items line up with customDS rows, but each row's values are read back from
            // its own hidden fields and controls.
            for (int i = 0; i < rpt_custom.Items.Count; i++)
            {
                int sortOrder = Convert.ToInt32(((HiddenField)rpt_custom.Items[i].FindControl("hdn_SortOrder")).Value);
                TextBox txt_custom_fieldNumber = (TextBox)rpt_custom.Items[i].FindControl("txt_custom_field_student_data");
                string showFieldID = txt_custom_fieldNumber.ClientID.ToString();
                Label lbl_is_required = (Label)rpt_custom.Items[i].FindControl("lbl_is_required_during_registration");
                string lbl_is_required_iD = lbl_is_required.ClientID.ToString();

                DropDownList ddl_value = (DropDownList)rpt_custom.Items[i].FindControl("ddl_custom_field_student_data");
                string ddl_value_ID = ddl_value.ClientID;
                HtmlGenericControl ph_SortOrder = (HtmlGenericControl)rpt_custom.Items[i].FindControl("ph_Question_ID");
                // The row container carries its SortOrder as an HTML attribute. The range passed
                // to HideShowCustomFields below uses the same numbers.
                ph_SortOrder.Attributes.Add("SortOrder", sortOrder.ToString());

                if (indexesToNotDisplay.Contains(sortOrder) == true)
                {
                    // Rows inside an active skip range are hidden from the start, so a reload with
                    // a saved "N" shows the same layout.
                    ph_SortOrder.Style.Add("display", "none");
                }
                else
                {
                    ph_SortOrder.Style.Add("style", "display: inline-block");
                }


                int skipToQuestion = Convert.ToInt32(((HiddenField)rpt_custom.Items[i].FindControl("hdn_skip_to_Question")).Value);

                ph_SortOrder.Attributes.Add("skip_to_Question", skipToQuestion.ToString());
                if (skipToQuestion > 0)
                {
                    // Questions with a skip target call HideShowCustomFields with the dropdown's
                    // client ID and the range from SortOrder + 1 to the target; SortOrder 3 with
                    // target 7 passes '4' and '7'. Only the dropdown gets this handler.
                    ddl_value.Attributes.Add("onchange", "return HideShowCustomFields('" + ddl_value_ID
                                                                            + "' , '" + (sortOrder + 1).ToString() + "', '" + skipToQuestion.ToString()
                                                                            + "');");
                }
                else
                {
                    // Dropdowns without a skip target only report that the form changed.
                    ddl_value.Attributes.Add("onchange", "handleFormChanged();");
                }

                CheckBox isRequire = (CheckBox)rpt_custom.Items[i].FindControl("cb_is_required_during_registration");
                // The row template's required checkbox decides whether the required marker label
                // is shown.
                if (isRequire.Checked == true)
                {
                    lbl_is_required.Visible = true;
                }
                else
                {
                    lbl_is_required.Visible = false;
                }

                HiddenField hdn_data_type = (HiddenField)rpt_custom.Items[i].FindControl("hdn_data_type");
                string hdn_data_type_id = hdn_data_type.ClientID.ToString();
                PlaceHolder ph_date = (PlaceHolder)rpt_custom.Items[i].FindControl("ph_date");
                // The date placeholder is hidden by default; only the date branch below shows it
                // again.
                ph_date.Visible = false;
                HiddenField hdn_data_length = (HiddenField)rpt_custom.Items[i].FindControl("hdn_data_length");

                int data_type = Convert.ToInt32(hdn_data_type.Value);
                int data_length = Convert.ToInt32(hdn_data_length.Value);

                // The data type decides how the input is shaped. Types other than 1, 2, 3 and 10
                // match no case, so the text box and dropdown keep the template's settings.
                switch (data_type)
                {
                    case 1:
                        int columns = data_length;
                        // Width is capped at 135 columns, but MaxLength keeps the full length:
                        // Length 255 gives 135 columns and a 255-character limit. Length 0, the
                        // IFNULL default, gives MaxLength 0, which sets no limit.
                        if (data_length > 135)
                        {
                            columns = 135;
                        }
                        txt_custom_fieldNumber.Columns = columns;
                        txt_custom_fieldNumber.MaxLength = data_length;
                        txt_custom_fieldNumber.ToolTip = "You can enter up to " + data_length.ToString() + " characters.";
                        ddl_value.Visible = false;
                        break;
                    case 2:
                        txt_custom_fieldNumber.Columns = 10;
                        txt_custom_fieldNumber.MaxLength = 10;
                        ddl_value.Visible = false;
                        break;
                    case 3:
                        // Stored date text is parsed again and shown as a short date in the
                        // server's current culture. Text that is not a date makes
                        // Convert.ToDateTime throw.
                        if (!string.IsNullOrEmpty(txt_custom_fieldNumber.Text))
                        {
                            DateTime dt = Convert.ToDateTime(txt_custom_fieldNumber.Text);
                            txt_custom_fieldNumber.Text = dt.ToString("d");
                        }
                        txt_custom_fieldNumber.Columns = 10;
                        txt_custom_fieldNumber.MaxLength = 10;
                        ddl_value.Visible = false;
                        ph_date.Visible = true;
                        break;
                    case 10:
                        // The stored answer is bound into the text box, copied into the dropdown
                        // as its selection, and the text box is then hidden.
                        ddl_value.SelectedValue = txt_custom_fieldNumber.Text;
                        ddl_value.Visible = true;
                        txt_custom_fieldNumber.Visible = false;
                        break;
                }

                // Every text box, including hidden ones, reports edits through handleFormChanged.
                txt_custom_fieldNumber.Attributes.Add("onchange", "handleFormChanged();");
            }

            // When the grade and submission filters leave no questions, the nothing-to-display
            // label is shown instead.
            if (rpt_custom.Items.Count == 0)
            {
                lbl_nothing_to_display.Visible = true;
            }

            #endregion
        }

        /// <summary>
        /// Saves the repeater's answers for pStuRefNum. It finds or creates the student's
        /// submission row, builds UPDATE statements for answers already stored and INSERT
        /// statements for new ones, and sends them in one call. Callers run it before changing
        /// pIndex, while the repeater still holds the current student's rows.
        /// </summary>
        protected void UpdateCustomFieldData()
        {
            string submissionsTable = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
            string submissionsCustomFieldTable = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");

            // The first matching submission row is used; if there is none, one is created from the
            // student's records.
            DataTable getSubmissionIdDT = DataAccess.RunSqlQuerywithDataTable("SELECT IncomingStudentSubmissionID FROM " + submissionsTable + " WHERE StuRefNum = " + pStuRefNum + ";");

            int submissionID;
            if (getSubmissionIdDT.Rows.Count != 0)
            {
                submissionID = Convert.ToInt32(getSubmissionIdDT.Rows[0]["IncomingStudentSubmissionID"]);
            }
            else
            {
                submissionID = CreateStudentSubmissionID();
            }

            // The answers already stored for this submission decide, question by question, whether
            // to update or insert.
            DataTable checkInsertorUpdate = DataAccess.RunSqlQuerywithDataTable("SELECT IncomingStudentSubmissionCustomFieldsID" +
                                                                                    " , IncomingStudentSubmissionID" +
                                                                                    " , CustomFieldNum" +
                                                                                    " , DataField " +
                                                                                    "FROM " + submissionsCustomFieldTable +
                                                                                    " WHERE IncomingStudentSubmissionID = " + submissionID.ToString() + ";");

            string insertSQL = "";
            string updateSQL = "";

            // If any answers are stored, each question is matched by CustomFieldNum; otherwise the
            // else branch inserts every question.
            if (checkInsertorUpdate.Rows.Count > 0)
            {
                for (int i = 0; i < rpt_custom.Items.Count; i++)
                {
                    HiddenField hdn_data_type = (HiddenField)rpt_custom.Items[i].FindControl("hdn_data_type");

                    int data_type = Convert.ToInt32(hdn_data_type.Value);

                    TextBox customFieldNumber = (TextBox)rpt_custom.Items[i].FindControl("txt_custom_field_number");
                    TextBox studentField = (TextBox)rpt_custom.Items[i].FindControl("txt_custom_field_student_data");
                    DropDownList studentDDL = (DropDownList)rpt_custom.Items[i].FindControl("ddl_custom_field_student_data");
                    int fieldNumber = Convert.ToInt32(customFieldNumber.Text);
                    HiddenField hdn_Showing_DDL = (HiddenField)rpt_custom.Items[i].FindControl("hdn_showing_dll");

                    // hdn_showing_dll, set at bind time, picks the source: "0" reads the text box
                    // and "1" reads the dropdown. Any other value leaves the answer empty, which
                    // is saved as NULL.
                    string studentData = "";

                    if (hdn_Showing_DDL.Value == "0")
                    {
                        studentData = studentField.Text;
                    }

                    if (hdn_Showing_DDL.Value == "1")
                    {
                        studentData = studentDDL.SelectedValue;
                    }

                    // An empty answer becomes an unquoted SQL NULL; any other answer becomes a
                    // quoted literal shaped by its data type.
                    if (studentData == "")
                    {
                        studentData = "NULL";
                    }
                    else
                    {
                        switch (data_type)
                        {
                            case 1:
                                studentData = Common_thread_safe.StringCleaner(studentData);
                                studentData = "'" + studentData + "'";
                                break;
                            // A cleaned value that does not parse as an Int32 is saved as '0':
                            // "12a" or "3000000000" gives '0', while "42" stays '42'.
                            case 2:
                                studentData = Common_thread_safe.StringCleaner(studentData);
                                try
                                {
                                    Convert.ToInt32(studentData);
                                    studentData = "'" + studentData + "'";
                                }
                                catch
                                {
                                    studentData = "'0'";
                                }
                                break;
                            // Dates go through ReformatDateForMySQL. If that throws, today's date
                            // is stored in DateTime's default current-culture string form instead.
                            case 3:
                                try
                                {
                                    studentData = Common_thread_safe.ReformatDateForMySQL(studentData);
                                    studentData = "'" + studentData + "'";
                                }
                                catch
                                {
                                    studentData = "'" + DateTime.Today + "'";
                                }
                                break;
                            default:
                                studentData = Common_thread_safe.StringCleaner(studentData);
                                studentData = "'" + studentData + "'";
                                break;
                        }
                    }

                    // DataTable.Select checks whether this question already has a stored row for
                    // the submission. A match appends an UPDATE; no match appends an INSERT.
                    if (checkInsertorUpdate.Select("CustomFieldNum = " + fieldNumber.ToString()).Length != 0)
                    {
                        // The UPDATE also filters on StuRefNum, so it changes only rows stored
                        // under the current student number.
                        updateSQL += "UPDATE " + submissionsCustomFieldTable + " SET " +
                                        "DataField = " + studentData +
                                        " WHERE IncomingStudentSubmissionID = " + submissionID +
                                        " AND CustomFieldNum = " + fieldNumber.ToString() +
                                        " AND StuRefNum = " + pStuRefNum + ";";
                    }
                    else
                    {
                        insertSQL += "INSERT INTO " + submissionsCustomFieldTable + " (IncomingStudentSubmissionID, CustomFieldNum, StuRefNum, DataField)" +
                                            " VALUES (" + submissionID + ", " + fieldNumber + ", " + pStuRefNum + ", " + studentData + ");";
                    }

                }
                // Updates are placed before inserts in the single batch, and nothing runs when the
                // repeater has no rows.
                if (updateSQL != "" || insertSQL != "")
                {
                    DataAccess.RunNonQueryTransaction(updateSQL + insertSQL);
                }
            }
            else
            {
                // With no answers stored yet, every row is inserted, empty ones as NULL, so the
                // next save for this submission takes the update path.
                for (int i = 0; i < rpt_custom.Items.Count; i++)
                {
                    HiddenField hdn_data_type = (HiddenField)rpt_custom.Items[i].FindControl("hdn_data_type");

                    int data_type = Convert.ToInt32(hdn_data_type.Value);

                    TextBox customFieldNumber = (TextBox)rpt_custom.Items[i].FindControl("txt_custom_field_number");
                    TextBox studentField = (TextBox)rpt_custom.Items[i].FindControl("txt_custom_field_student_data");
                    DropDownList studentDDL = (DropDownList)rpt_custom.Items[i].FindControl("ddl_custom_field_student_data");
                    int fieldNumber = Convert.ToInt32(customFieldNumber.Text);
                    HiddenField hdn_Showing_DDL = (HiddenField)rpt_custom.Items[i].FindControl("hdn_showing_dll");

                    string studentData = "";

                    if (hdn_Showing_DDL.Value == "0")
                    {
                        studentData = studentField.Text;
                    }

                    if (hdn_Showing_DDL.Value == "1")
                    {
                        studentData = studentDDL.SelectedValue;
                    }

                    if (studentData == "")
                    {
                        studentData = "NULL";
                    }
                    else
                    {
                        switch (data_type)
                        {
                            case 1:
                                studentData = Common_thread_safe.StringCleaner(studentData);
                                studentData = "'" + studentData + "'";
                                break;
                            case 2:
                                studentData = Common_thread_safe.StringCleaner(studentData);
                                try
                                {
                                    Convert.ToInt32(studentData);
                                    studentData = "'" + studentData + "'";
                                }
                                catch
                                {
                                    studentData = "'0'";
                                }
                                break;
                            case 3:
                                try
                                {
                                    studentData = Common_thread_safe.ReformatDateForMySQL(studentData);
                                    studentData = "'" + studentData + "'";
                                }
                                catch
                                {
                                    studentData = "'" + DateTime.Today + "'";
                                }
                                break;
                            default:
                                studentData = Common_thread_safe.StringCleaner(studentData);
                                studentData = "'" + studentData + "'";
                                break;
                        }
                    }

                    insertSQL += "INSERT INTO " + submissionsCustomFieldTable + " (IncomingStudentSubmissionID, CustomFieldNum, StuRefNum, DataField)" +
                                        " VALUES (" + submissionID + ", " + fieldNumber + ", " + pStuRefNum + ", " + studentData + ");";
                }
                if (insertSQL != "")
                {
                    DataAccess.RunNonQueryTransaction(insertSQL);
                }
            }
        }

        /// <summary>
        /// Runs once per data row during DataBind; header and footer items have no data row and are
        /// skipped. It hides the additional-information placeholder when that column is empty. It
        /// also records in hdn_showing_dll whether the row uses the dropdown (type 10), which
        /// UpdateCustomFieldData reads on postback.
        /// </summary>
        protected void rpt_custom_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                HiddenField hdn_data_type = (HiddenField)e.Item.FindControl("hdn_data_type");
                HiddenField hdn_Showing_DDL = (HiddenField)e.Item.FindControl("hdn_showing_dll");
                PlaceHolder questionPlaceHolder = (PlaceHolder)e.Item.FindControl("ph_custom_field_additional_info");
                DataRowView drv = e.Item.DataItem as DataRowView;
                questionPlaceHolder.Visible = drv.Row["AdditionalInformation"].ToString() != "" ? true : false;
                if (Convert.ToInt32(hdn_data_type.Value) == 10)
                {
                    hdn_Showing_DDL.Value = "1";
                }
                else
                {
                    hdn_Showing_DDL.Value = "0";

                }
            }
        }

        /// <summary>
        /// Loads the parent's students and removes each non-member, unless that student's building
        /// settings have IsIncludeInactiveStudents set. It then binds the dropdown so its items
        /// line up row for row with studentsOfParent.
        /// </summary>
        protected void LoadStudentsOfParent()
        {
            studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
            // Marks all rows Unchanged, so Delete in the loop only flags a row as Deleted instead
            // of removing it at once. The indexes stay stable during the loop, and the later
            // AcceptChanges removes the flagged rows.
            studentsOfParent.AcceptChanges();

            string sysinfoStudentSubmissionsSettingsStatic = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", 0);
            DataTable sysinfoRowsStatic = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sysinfoStudentSubmissionsSettingsStatic + ";");

            for (int i = 0; i < studentsOfParent.Rows.Count; i++)
            {
                if (studentsOfParent.Rows[i].RowState != DataRowState.Deleted)
                {
                    bool isMember = Convert.ToBoolean(studentsOfParent.Rows[i]["IsMember"]);
                    int studentBuildingNumber = Convert.ToInt32(studentsOfParent.Rows[i]["DbBuildingNumber"]);

                    string sysinfoStudentSubmissionsSettings = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", studentBuildingNumber);
                    // Settings are read from the student's own building, and only the first row
                    // decides. An empty settings table makes Rows[0] throw.
                    DataTable sysinfoRows = DataAccess.RunSqlQuerywithDataTable("SELECT IsIncludeInactiveStudents FROM " + sysinfoStudentSubmissionsSettings + ";");
                    bool forceAccess = Convert.ToBoolean(sysinfoRows.Rows[0]["IsIncludeInactiveStudents"]);
                    if (forceAccess == false)
                    {
                        if (isMember == false)
                        {
                            studentsOfParent.Rows[i].Delete();
                        }
                    }
                }
            }
            // Removes the rows flagged as Deleted, so the row count and the dropdown hold only the
            // students who remain.
            studentsOfParent.AcceptChanges();

            ddl_student_names.DataTextField = "FullName";
            // Each value is StuRefBuilding, which GetStuRefNum and GetStuBuildingNum split at '-'
            // into the student number and the building.
            ddl_student_names.DataValueField = "StuRefBuilding";
            ddl_student_names.DataSource = studentsOfParent;
            ddl_student_names.DataBind();
        }

        #endregion

        protected string GetStuRefNum()
        {
            // Text before the first '-' of the selected value; "1234-7" gives "1234".
            return ddl_student_names.SelectedValue.ToString().Split('-')[0];
        }

        protected string GetStuBuildingNum()
        {
            // The second segment, left-padded with zeros to three characters: "1234-7" gives
            // "007". A value with no '-' throws IndexOutOfRangeException.
            return ddl_student_names.SelectedValue.ToString().Split('-')[1].PadLeft(3, '0'); ;
        }

        protected string GetStuGradeLevel()
        {
            string tablename = SqlTableDefinitions.GetAYearTablename("Students");
            string staticKindergartenSQL = "static_kindergartengroups";

            string studentNumber = pStuRefNum;
            // Kindergarten students, whose Grade is 0, get their group description instead of a
            // number. This text is spliced into the Grade…Displayed column name. The inner join
            // needs a matching kindergarten group for every student, or Rows[0] throws.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT (CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS Grade " +
                                                                    "FROM " + tablename + " s JOIN " + staticKindergartenSQL + " kg ON s.KindergartenGroup = kg.KindergartenGroupType WHERE s.StuRefNum = " + studentNumber + ";");
            return dt.Rows[0]["Grade"].ToString();
        }

        /// <summary>
        /// Saves the current student before moving on. Past the last student, the question panel is
        /// replaced by the done panel; otherwise the next student is selected and loaded. With 3
        /// students, pIndex goes 0, 1, 2, then 3, which shows the done panel.
        /// </summary>
        protected void btn_next_Click(object sender, EventArgs e)
        {
            btn_back.Enabled = true;
            UpdateCustomFieldData();
            pIndex++;
            if (pIndex == pNumStudents)
            {
                lbl_student.Visible = false;
                lbl_student_name.Visible = false;
                btn_next.Enabled = false;
                pnl_done.Visible = true;
                pnl_custom.Visible = false;
            }
            else
            {
                ddl_student_names.SelectedIndex = pIndex;
                LoadStudentCustomFields();
            }

            // An explicit Update sends the changed panels and buttons back in the partial-page
            // response.
            update_panel_main.Update();
        }

        /// <summary>
        /// Also saves first. Coming back from the done panel, the repeater still holds the last
        /// student's rows, so they are saved again; pIndex then drops from the count to the last
        /// student. Reaching index 0 disables Back.
        /// </summary>
        protected void btn_back_Click(object sender, EventArgs e)
        {
            btn_next.Enabled = true;
            UpdateCustomFieldData();
            pnl_done.Visible = false;
            pnl_custom.Visible = true;
            pIndex--;
            if (pIndex == 0)
            {
                btn_back.Enabled = false;
            }
            ddl_student_names.SelectedIndex = pIndex;
            LoadStudentCustomFields();

            update_panel_main.Update();
        }

        /// <summary>
        /// Creates the student's submission row by copying identity, contact and ethnicity fields
        /// from the Students and StuContactRefOther tables in one INSERT…SELECT, and returns the
        /// new row's identity. SubmitDate falls back to NOW() when the last registration date is
        /// null. Because of the inner join, a student without a contact row inserts nothing.
        /// </summary>
        protected int CreateStudentSubmissionID()
        {
            string tablename = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
            string stuTablename = SqlTableDefinitions.GetAYearTablename("Students");
            string stuContactRefTalbename = "StuContactRefOther";

            string insertQuery = "INSERT INTO " + tablename +
                                 " (SubmitDate " +
                                 ", StuRefNum " +
                                 ", FirstName " +
                                 ", MiddleName " +
                                 ", LastName " +
                                 ", SuffixName " +
                                 ", Gender " +
                                 ", DateOfBirth " +
                                 ", BirthPlace " +
                                 ", BirthCountry " +
                                 ", LastSchoolAttended " +
                                 ", LicensePlateNumber " +
                                 ", CellPhoneNumber " +
                                 ", IsSMS " +
                                 ", IsEmergency " +
                                 ", IsStudentRelated " +
                                 ", IsGeneralInfo " +
                                 ", EmailAddress1 " +
                                 ", EmailAddress2 " +
                                 ", Race " +
                                 ", EthnicityHispanic " +
                                 ", EthnicityIndian " +
                                 ", EthnicityAsian " +
                                 ", EthnicityBlack " +
                                 ", EthnicityPacificIslander " +
                                 ", EthnicityWhite) " +
                            "SELECT IFNULL(s.LastStuRegistrationDate,NOW()), s.sturefnum" +
                                 ", s.firstname " +
                                 ", s.middlename" +
                                 ", s.lastname" +
                                 ", s.suFfixname" +
                                 ", s.gender " +
                                 ", s.dateofbirth" +
                                 ", stu.birthplace" +
                                 ", stu.birthcountry" +
                                 ", stu.lastschoolattended" +
                                 ", stu.LicensePlateNumber " +
                                 ", stu.CellPhonenumber" +
                                 ", stu.IsSMS" +
                                 ", stu.IsEmergency" +
                                 ", stu.IsStudentRelated" +
                                 ", stu.IsGeneralInfo" +
                                 ", stu.EmailAddress " +
                                 ", stu.EmailAddress2" +
                                 ", s.Race" +
                                 ", stu.EthnicityHispanic" +
                                 ", stu.EthnicityIndian" +
                                 ", stu.EthnicityAsian" +
                                 ", stu.EthnicityBlack" +
                                 ", stu.EthnicityPacificIslander " +
                                 ", stu.EthnicityWhite " +
                                 "FROM " + stuTablename + " s JOIN " + stuContactRefTalbename + " stu ON stu.StuRefNum = s.StuRefNum " +
                                 "WHERE s.StuRefNum = " + pStuRefNum + ";";
            return DataAccess.RunInsertTranReturnIdentity(insertQuery);
        }
    }
}
