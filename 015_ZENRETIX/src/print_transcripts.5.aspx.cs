/*
 * Holds the helpers of the transcript printing page: PDF text placement through iTextSharp, font
 * and alignment lookup, student search and selection, per-year transcript messages, and shaping of
 * attendance and test-score data and export paths. DrawData places a string into a rectangle
 * measured from the page top, and in simulate mode it only reports whether the text would
 * overflow; GetElementAlignment and GetCurrentFont supply its alignment and font. The message
 * methods depend on one another: LoadMessage writes year tags such as "(23-24)" into label text
 * and loads the saved messages. SaveSelectedTranscriptMessages and GetMessageForTranscript later
 * read those years back out of the same labels, so LoadMessage must run first.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class print_transcripts : System.Web.UI.Page
{
    /// <summary>
    /// Draws the text for real by passing simulate as false, and discards the overflow result.
    /// </summary>
    protected void DrawData(String theText, PdfContentByte canvas, iTextSharp.text.Font font, float leading, iTextSharp.text.Rectangle pageSize,
            int hPad, iTextSharp.text.Rectangle textArea, string fontAlign)
    {
        DrawData(theText, canvas, font, leading, pageSize, hPad, textArea, fontAlign, false);
    }

    /// <summary>
    /// Returns true when the text does not fit in the rectangle. With simulate set to true, nothing
    /// is written, so the result can be used to test whether the text fits before drawing it.
    /// </summary>
    protected Boolean DrawData(String theText, PdfContentByte canvas, iTextSharp.text.Font font, float leading, iTextSharp.text.Rectangle pageSize,
            int hPad, iTextSharp.text.Rectangle textArea, string fontAlign, Boolean simulate)
    {
        ColumnText ct = new ColumnText(canvas);
        // The descent of the lowercase alphabet at the font's size shifts the column vertically,
        // so the glyph baselines line up with the rectangle rather than with its edge.
        float descent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font.Size);

        // The column spans textArea.Width less hPad on each side, and textArea.Height vertically,
        // starting textArea.Top points below the page top and offset by the descent. Leading is a
        // multiplier of the font size; for example, 1.2 at a 10-point font gives 12 points between
        // lines.
        ct.SetSimpleColumn(new Phrase(theText, font),
                (float)(textArea.Left) + hPad,
                pageSize.GetTop(textArea.Top) + textArea.Height - descent,
                (float)(textArea.Left + textArea.Width) - hPad,
                pageSize.GetTop(textArea.Top) - descent,
                leading * font.Size, GetElementAlignment(fontAlign));

        Boolean hasMoreText = (ColumnText.HasMoreText(ct.Go(simulate)));
        return hasMoreText;
    }

    /// <summary>
    /// Maps "Left", "Right" and "Center" to the matching iTextSharp alignment constant. Any other
    /// string, including null, falls to the default and aligns left.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        int elementAlginment = 0;
        switch (fontAlignment)
        {
            case "Left":
                elementAlginment = Element.ALIGN_LEFT;
                break;
            case "Right":
                elementAlginment = Element.ALIGN_RIGHT;
                break;
            case "Center":
                elementAlginment = Element.ALIGN_CENTER;
                break;
            default:
                elementAlginment = Element.ALIGN_LEFT;
                break;
        }
        return elementAlginment;
    }

    protected iTextSharp.text.Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        // The style flags are combined with bitwise OR, so bold and italic together give
        // BOLD|ITALIC. Passing false for all three sets the style to 0, which means normal.
        iTextSharp.text.Font thisFont = FontFactory.GetFont(currentFontName);
        int fontStyle = 0;
        if (bold == true)
            fontStyle = fontStyle | iTextSharp.text.Font.BOLD;
        if (italic == true)
            fontStyle = fontStyle | iTextSharp.text.Font.ITALIC;
        if (underline == true)
            fontStyle = fontStyle | iTextSharp.text.Font.UNDERLINE;
        thisFont.SetStyle(fontStyle);
        thisFont.Size = currentFontSize;

        return thisFont;
    }

    /// <summary>
    /// Reads only the first row of the admin-info table. It returns 0 when the table has no rows.
    /// </summary>
    protected int GetSemTriSortPreference()
    {
        int semTriPref = 0;
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        DataTable SemTriPref = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SortScheduleByPreference FROM " + tablename);
        if (SemTriPref.Rows.Count > 0)
        {
            semTriPref = Convert.ToInt32(SemTriPref.Rows[0]["SortScheduleByPreference"].ToString());
        }

        return semTriPref;
    }

    /// <summary>
    /// Returns the name it was given unless the client number matches one of the listed cases. For
    /// those, every case returns the same fixed name.
    /// </summary>
    protected string OverrideSchoolNameOption(string origSchoolName)
    {
        string schoolNameOption = origSchoolName;
        long schoolDistrict = Lic_Specs.GetClientNumAsLong();

        switch (schoolDistrict)
        {
            case 240:
            case 2834:
            case 2835:
            case 2836:
            case 2839:
            case 2840:
            case 2841:
            case 2842:
            case 2870:
                schoolNameOption = "Riverbend Regional Learning Alliance";
                break;
        }
        return schoolNameOption;
    }

    /// <summary>
    /// Always asks for students with all three filtering flags on. Only the row limit and the
    /// search expression change from call to call.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression)
    {
        bool filterInactive = true;
        bool filterRegistered = true;
        bool activeOnly = true;
        DataTable studentNames = NorleTro.Student.LoadStudentNamesBuilding(filterInactive, limit, expression, filterRegistered, activeOnly);
        return studentNames;
    }

    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Caps each combo-box lookup at 150 rows and searches on the cleaned text the user typed.
        string limit = "LIMIT " + ((short)150).ToString();
        string origString = GalmeNia.Common_thread_safe.StringCleaner(e.Text);
        DataTable studentNames = LoadStudents(limit, origString);

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = studentNames;
        wc_students.DataBind();
    }

    protected void wc_students_SelectedIndexChanged(Object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // An empty selected value means nothing was picked, so nothing is added. In either case
        // the text box is cleared and keeps focus, ready for the next search.
        string id = wc_students.SelectedValue;
        if (!id.Equals(""))
        {
            ListItem value = new ListItem();
            value.Value = id;
            value.Text = wc_students.Text;
            lbox_student_sub.Items.Add(value);
            lbox_student_sub.DataBind();
        }
        wc_students.Text = "";
        wc_students.Focus();
    }

    #region Student Messages 
    protected void LoadMessage()
    {
        // Six slots hold up to six school years, in two formats: "2324" and "23-24". Slots are
        // filled from index 5 downward as the loop walks upward from 2009, so the oldest year that
        // qualifies lands in slot 5 and any unused slots stay null at the low indexes.
        string[] arr_yearXXYY = new string[6];
        string[] arr_yearXXYY_w_dash = new string[6];
        int currentYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["currentSQLYear"]);
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int eraStart = currentYear - 505; // only have felxible window of 5 years, i.e., this year plus 5 years previous, for transcript message generation
        int nullTracker = 5;
        for (int theYear = 2009; theYear <= schoolSpecsYear; theYear++)
        {
            if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(theYear)))
            {
                // For example, theYear 2023 gives "2324" and "23-24", built from the last two
                // digits of 2023 and 2024.
                string yearXXYY = (theYear.ToString().Substring(2, 2) + (theYear + 1).ToString().Substring(2, 2));
                string yearXXYY_w_dash = theYear.ToString().Substring(2, 2) + "-" + (theYear + 1).ToString().Substring(2, 2);

                if (Convert.ToInt32(yearXXYY) >= eraStart)  // This prevents out of bounds errors in our years display
                {
                    arr_yearXXYY[nullTracker] = yearXXYY;
                    arr_yearXXYY_w_dash[nullTracker] = yearXXYY_w_dash;
                    nullTracker--;
                    // The loop stops once all six slots are filled, so any later years are never
                    // placed.
                    if (nullTracker == -1)
                        break;
                }
            }
        }

        int numberTimesNull = 0;
        string yearNull = "";
        string oneYearNull = "";
        string twoYearNull = "";
        string threeYearNull = "";
        string fourYearNull = "";
        string currentYearNull = "";

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The general message is stored under the key for the year after schoolSpecsYear. It
        // becomes the default for any year that has no message of its own.
        string globalMessage = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear + 1, -1, "PrintTranscripts_Message", "", myConnection);

        ListItem dropDownListItems = new ListItem();
        for (int array_i = 0; array_i < arr_yearXXYY.Length; array_i++)
        {
            // A null slot hides the controls for the matching older year and removes that choice
            // from the drop-down. For example, with three years present, slots 0 to 2 are null, so
            // the five-, four- and three-years-ago choices are removed.
            if (arr_yearXXYY[array_i] == null)
            {
                switch (array_i)
                {
                    case 0: // five years ago
                        txt_five_years_ago.Visible = false;
                        lbl_five_years_ago.Visible = false;
                        ddl_select_messages.Items.Remove(ddl_select_messages.Items.FindByValue("5"));
                        break;
                    case 1: // four years ago
                        txt_four_years_ago.Visible = false;
                        lbl_four_years_ago.Visible = false;
                        ddl_select_messages.Items.Remove(ddl_select_messages.Items.FindByValue("4"));
                        break;
                    case 2: // three years ago
                        txt_three_years_ago.Visible = false;
                        lbl_three_years_ago.Visible = false;
                        ddl_select_messages.Items.Remove(ddl_select_messages.Items.FindByValue("3"));
                        break;
                    case 3: // two years ago
                        txt_two_years_ago.Visible = false;
                        lbl_two_years_ago.Visible = false;
                        ddl_select_messages.Items.Remove(ddl_select_messages.Items.FindByValue("2"));
                        break;
                    case 4: // one year ago
                        txt_one_year_ago.Visible = false;
                        lbl_one_year_ago.Visible = false;
                        ddl_select_messages.Items.Remove(ddl_select_messages.Items.FindByValue("1"));
                        break;
                }
                numberTimesNull++;
            }
            // otherwise, session school year is appended
            else
            {
                string thisYear = arr_yearXXYY_w_dash[array_i]; // appended to the properly formatted text
                // Counting back past the leading null slots turns the first filled slot into "this
                // year". For example, with slots 3 to 5 filled, slot 3 gets index 0, slot 4 gets
                // index 1 and slot 5 gets index 2, which runs from newest to oldest.
                int library_index = array_i - numberTimesNull; // create chronological order index for label placement - see this year, last year, two years ago, five years ago, etc...
                switch (library_index) 
                {
                    case 0: // current year
                        lbl_this_year.Text += " (" + thisYear + ")";
                        ddl_select_messages.Items[0].Text += " (" + thisYear + ")";
                        // Loads the message saved under the year-specific key, such as
                        // "PrintTranscripts_Message_23-24". If that key has none, it falls back to
                        // the general message.
                        currentYearNull = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "PrintTranscripts_Message_" + thisYear, globalMessage, myConnection);
                        break;
                    case 1: // one year ago
                        lbl_one_year_ago.Text += " (" + thisYear + ")";
                        ddl_select_messages.Items[1].Text += " (" + thisYear + ")";
                        oneYearNull = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "PrintTranscripts_Message_" + thisYear, globalMessage, myConnection);
                        break;
                    case 2: // two years ago
                        lbl_two_years_ago.Text += " (" + thisYear + ")";
                        ddl_select_messages.Items[2].Text += " (" + thisYear + ")";
                        twoYearNull = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "PrintTranscripts_Message_" + thisYear, globalMessage, myConnection);
                        break;
                    case 3: // three years ago
                        lbl_three_years_ago.Text += " (" + thisYear + ")";
                        ddl_select_messages.Items[3].Text += " (" + thisYear + ")";
                        threeYearNull = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "PrintTranscripts_Message_" + thisYear, globalMessage, myConnection);
                        break;
                    case 4: // four years ago
                        lbl_four_years_ago.Text += " (" + thisYear + ")";
                        ddl_select_messages.Items[4].Text += " (" + thisYear + ")";
                        fourYearNull = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "PrintTranscripts_Message_" + thisYear, globalMessage, myConnection);
                        break;
                    case 5: // five years ago
                        lbl_five_years_ago.Text += " (" + thisYear + ")";
                        ddl_select_messages.Items[5].Text += " (" + thisYear + ")";
                        yearNull = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "PrintTranscripts_Message_" + thisYear, globalMessage, myConnection);
                        break;
                }
            }
            // Once only one choice is left in the drop-down, there is nothing to choose between,
            // so the drop-down is hidden.
            if (ddl_select_messages.Items.Count == 1)
            {
                ddl_select_messages.Visible = false;
            }
        }

        txt_five_years_ago.Text = yearNull;
        txt_four_years_ago.Text = fourYearNull;
        txt_three_years_ago.Text = threeYearNull;
        txt_two_years_ago.Text = twoYearNull;
        txt_one_year_ago.Text = oneYearNull;
        txt_this_year.Text = currentYearNull;
    }

    protected void btn_saveMessages_Click(object sender, EventArgs e)
    {
        SaveSelectedTranscriptMessages();
    }

    protected void SaveSelectedTranscriptMessages() // it is currently set up so that you can only change the details of one year at a time
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Saves the message for the one year selected in the drop-down. Edits to the other years'
        // text boxes are not saved by this call.
        int selectionValue = Convert.ToInt32(ddl_select_messages.SelectedValue);

        string yearXXYY_w_dash = "";
        string messageValue = "";

        switch (selectionValue)
        {
            case 0: // current year
                yearXXYY_w_dash = lbl_this_year.Text;
                // Takes the year back out of the label text that LoadMessage appended. For
                // example, "This Year (23-24)" splits at "(" into "23-24)", and dropping the last
                // character leaves "23-24". A label without "(" has no second part, so the index
                // would be out of range.
                string[] arr_yearSplitter_0 = yearXXYY_w_dash.Split('(');
                yearXXYY_w_dash = arr_yearSplitter_0[1].Substring(0, (arr_yearSplitter_0[1].Length - 1));
                messageValue = GalmeNia.Common_thread_safe.StringCleaner(txt_this_year.Text);
                break;
            case 1: // one year ago
                yearXXYY_w_dash = lbl_one_year_ago.Text;
                string[] arr_yearSplitter_1 = yearXXYY_w_dash.Split('(');
                yearXXYY_w_dash = arr_yearSplitter_1[1].Substring(0, (arr_yearSplitter_1[1].Length - 1));
                messageValue = GalmeNia.Common_thread_safe.StringCleaner(txt_one_year_ago.Text);
                break;
            case 2: // two years ago
                yearXXYY_w_dash = lbl_two_years_ago.Text;
                string[] arr_yearSplitter_2 = yearXXYY_w_dash.Split('(');
                yearXXYY_w_dash = arr_yearSplitter_2[1].Substring(0, (arr_yearSplitter_2[1].Length - 1));
                messageValue = GalmeNia.Common_thread_safe.StringCleaner(txt_two_years_ago.Text);
                break;
            case 3: // three years ago
                yearXXYY_w_dash = lbl_three_years_ago.Text;
                string[] arr_yearSplitter_3 = yearXXYY_w_dash.Split('(');
                yearXXYY_w_dash = arr_yearSplitter_3[1].Substring(0, (arr_yearSplitter_3[1].Length - 1));
                messageValue = GalmeNia.Common_thread_safe.StringCleaner(txt_three_years_ago.Text);
                break;
            case 4: // four years ago
                yearXXYY_w_dash = lbl_four_years_ago.Text;
                string[] arr_yearSplitter_4 = yearXXYY_w_dash.Split('(');
                yearXXYY_w_dash = arr_yearSplitter_4[1].Substring(0, (arr_yearSplitter_4[1].Length - 1));
                messageValue = GalmeNia.Common_thread_safe.StringCleaner(txt_four_years_ago.Text);
                break;
            case 5: // five years ago
                yearXXYY_w_dash = lbl_five_years_ago.Text;
                string[] arr_yearSplitter_5 = yearXXYY_w_dash.Split('(');
                yearXXYY_w_dash = arr_yearSplitter_5[1].Substring(0, (arr_yearSplitter_5[1].Length - 1));
                messageValue = GalmeNia.Common_thread_safe.StringCleaner(txt_five_years_ago.Text);
                break;
        }

        // Messages longer than 10000 characters are cut to their first 10000 characters before
        // saving.
        if (messageValue.Length > 10000)
        {
            messageValue = messageValue.Substring(0, 10000);
        }

        // Saves under the same key pattern that LoadMessage reads, so the message comes back on
        // the next load.
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(0, -1, "PrintTranscripts_Message_" + yearXXYY_w_dash, messageValue, myConnection);
    }

    protected string GetMessageForTranscript(string yearXXYY_w_dash)
    {
        string theMessage = "";
        // Checks the labels in order from this year to five years ago and returns the text of the
        // first label that contains the year. If no label contains it, the result is an empty
        // string.
        if (lbl_this_year.Text.Contains(yearXXYY_w_dash))
        {
            theMessage = txt_this_year.Text;
        }
        else if (lbl_one_year_ago.Text.Contains(yearXXYY_w_dash))
        {
            theMessage = txt_one_year_ago.Text;
        }
        else if (lbl_two_years_ago.Text.Contains(yearXXYY_w_dash))
        {
            theMessage = txt_two_years_ago.Text;
        }
        else if (lbl_three_years_ago.Text.Contains(yearXXYY_w_dash))
        {
            theMessage = txt_three_years_ago.Text;
        }
        else if (lbl_four_years_ago.Text.Contains(yearXXYY_w_dash))
        {
            theMessage = txt_four_years_ago.Text;
        }
        else if (lbl_five_years_ago.Text.Contains(yearXXYY_w_dash))
        {
            theMessage = txt_five_years_ago.Text;
        }
        return theMessage;
    }

    #endregion

    protected void ddl_select_messages_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Shows only the placeholder for the selected year and hides the other five. A value
        // outside 0 to 5 leaves the visibility unchanged.
        int selectionValue = Convert.ToInt32(ddl_select_messages.SelectedValue);

        switch (selectionValue)
        {
            case 0:
                ph_this_year.Visible = true;
                ph_last_year.Visible = false;
                ph_two_years_ago.Visible = false;
                ph_three_years_ago.Visible = false;
                ph_four_years_ago.Visible = false;
                ph_five_years_ago.Visible = false;
                break;
            case 1:
                ph_this_year.Visible = false;
                ph_last_year.Visible = true;
                ph_two_years_ago.Visible = false;
                ph_three_years_ago.Visible = false;
                ph_four_years_ago.Visible = false;
                ph_five_years_ago.Visible = false;
                break;
            case 2:
                ph_this_year.Visible = false;
                ph_last_year.Visible = false;
                ph_two_years_ago.Visible = true;
                ph_three_years_ago.Visible = false;
                ph_four_years_ago.Visible = false;
                ph_five_years_ago.Visible = false;
                break;
            case 3:
                ph_this_year.Visible = false;
                ph_last_year.Visible = false;
                ph_two_years_ago.Visible = false;
                ph_three_years_ago.Visible = true;
                ph_four_years_ago.Visible = false;
                ph_five_years_ago.Visible = false;
                break;
            case 4:
                ph_this_year.Visible = false;
                ph_last_year.Visible = false;
                ph_two_years_ago.Visible = false;
                ph_three_years_ago.Visible = false;
                ph_four_years_ago.Visible = true;
                ph_five_years_ago.Visible = false;
                break;
            case 5:
                ph_this_year.Visible = false;
                ph_last_year.Visible = false;
                ph_two_years_ago.Visible = false;
                ph_three_years_ago.Visible = false;
                ph_four_years_ago.Visible = false;
                ph_five_years_ago.Visible = true;
                break;
        }
    }

    protected DataTable GetAttendanceData()
    {
        transStudentsTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
        transAttendanceTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Attendance");

        // The LEFT JOIN yields one row for each student-year, even when there is no attendance
        // record, and IFNULL turns the missing counts into 0. The breakdown columns read like "5
        // (3 Ex 2 Un)" for 5 days absent, of which 3 are excused and 2 unexcused.
        DataTable attendanceDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT " +
                " IFNULL(a.AutoSequenceID, 0) AS AutoSequenceID " +
                ", s.StuRefNum " +
                ", s.Year " +
                ", IFNULL(a.DaysAbsent, 0) AS DaysAbsent " +
                ", CONCAT(IFNULL(a.DaysAbsent, 0), ' (', IFNULL(a.DaysAbsentExcused, 0), ' Ex ', IFNULL(a.DaysAbsentUnexcused, 0), ' Un', ')') AS DaysAbsentBreakdown " +
                ", IFNULL(a.DaysAbsentExcused, 0) AS DaysAbsentExcused " +
                ", IFNULL(a.DaysAbsentUnexcused, 0) AS DaysAbsentUnexcused " +
                ", IFNULL(a.DaysTardy, 0) AS DaysTardy " +
                ", CONCAT(IFNULL(a.DaysTardy, 0), ' (', IFNULL(a.DaysTardyExcused, 0), ' Ex ', IFNULL(a.DaysTardyUnexcused, 0), ' Un', ')') AS DaysTardyBreakdown " +
                ", IFNULL(a.DaysTardyExcused, 0) AS DaysTardyExcused " +
                ", IFNULL(a.DaysTardyUnexcused, 0) AS DaysTardyUnexcused " +
                ", IFNULL(a.DaysPresent, 0) AS DaysPresent " +
                ", IFNULL(a.DaysEnrolled, 0) AS DaysEnrolled " +
                ", IFNULL(a.IsTransferAttendance, 0) AS IsTransferAttendance " +
                ", a.UpdateUsername " +
                ", a.UpdateDate " +
            "FROM " + transStudentsTable + " s " +
            "LEFT JOIN " + transAttendanceTable + " a ON s.StuRefNum = a.StuRefNum AND s.Year = a.Year;");
        return attendanceDT;
    }

    protected void RemoveUnwantedSuperScores(DataTable dt)
    {
        string[] superscoreIds = { "80104000", "80104010", "80104020", "80104030", "80104040", "80104050", "80104060", "80104070" };
        for (var i = 0; i < superscoreIds.Length; i++)
        {
            // For each listed TestID, the matching rows are sorted by Score from highest to
            // lowest.
            DataRow[] foundRows = dt.Select("TestID=" + superscoreIds[i], "Score DESC");
            for (int j = 0; j < foundRows.Length; j++)
            {
                // For j less than the row count, j % count equals j, so the test is true for every
                // row except the first. Only the highest score for each TestID is kept; for
                // example, scores 30, 28 and 25 leave only the 30.
                if (j % foundRows.Length != 0)
                {
                    dt.Rows.RemoveAt(dt.Rows.IndexOf(foundRows[j]));
                }
            }
        }
        // Commits the removals, so the table reports no pending row changes afterward.
        dt.AcceptChanges();
    }

    public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
    {
        string exportIdentifier = "DAW";
        // Makes sure the export directory exists before the path to it is returned.
        ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportIdentifier, myConnection);
        string outputFileName = string.Format("Direct_Admissions_WI_Transcripts-{0}.zip", yearXXYY);
        // The zip file goes under ~/App_Data/Exports/<database name>/DAW/. The file name has
        // yearXXYY inserted, so "2324" produces a name ending in "-2324.zip".
        return (System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportIdentifier + "/" + outputFileName));
    }

    #region member variables

    private string studentContactTable = "Contacts";
    private string studentContactRefTable = "StuContactRef";
    private string studentContactRefOtherTable = "StuContactRefOther";
    private string table_testscores = "TestScores";
    private string table_static_test_codes = "Static_TestCodes";
    private string table_static_test_categories = "static_test_categories";
    private string table_standard_results_types = "static_standards_resulttypes";
    private string language_iso_table = "static_languages_iso";

    /// <summary>
    /// Horizontal padding in points, of the same type DrawData takes for its hPad parameter.
    /// </summary>
    private int hPad = 2;

    #endregion
}
