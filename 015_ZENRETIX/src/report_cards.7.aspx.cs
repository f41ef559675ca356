/*
 * Flattens a report-card DataSet into one string-typed DataTable and hands it to the session for a
 * CSV export. Each row stands for one student, one course and one graded term. Students come from
 * the first table, course grades from the second and attendance counts from the third; the second
 * and third are matched to each student through a StuRefNum filter. Page controls shape the
 * result: the first attendance checkbox adds four attendance columns, and the term-type dropdown
 * with its matching radio list picks which attendance column is read. Nothing is returned; the
 * file name, delimiter, table and header row count all leave through Session keys.
 */
#region

using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using Telerik.Web.UI;

#endregion

public partial class report_cards : Page
{
    /// <summary>
    /// Builds the export table from ds_ReportCard and stores it in Session. The DataSet needs at
    /// least three tables. Index 0 holds one row per student with StuRefNum, StudentID,
    /// StudentName, StudentGrade and four GPA or credit fields. Index 1 holds course rows keyed by
    /// StuRefNum, with 34 grade columns and their GradeName partners, TermComment and TheComment.
    /// Index 2 holds attendance rows keyed by StuRefNum, with a Total column and one column per
    /// term name. A missing table or column makes an indexer throw before the table reaches
    /// Session.
    /// </summary>
    private void CreateExportDataTable(DataSet ds_ReportCard)
    {
        // The file name and delimiter are written first, before any step that can fail. If a later
        // step throws, these two keys are already set, while Session["ExportFileDataTable"] keeps
        // whatever an earlier call stored there.
        Session["ExportFileName"] = "Report_Card_Export.csv";
        // Comma is the delimiter stored alongside the table. Every cell below is a string, so GPA
        // and count values travel as the text their ToString produced.
        Session["ExportFileDelimiter"] = ",";


        // Only the first item of the checkbox list is consulted. This one flag decides both
        // whether the four attendance columns exist and whether each row fills them. The two
        // checks must stay tied to the same flag, because assigning to a column the table lacks
        // throws an ArgumentException.
        Boolean ipr_attendance =
            cbl_attendance.Items[0].Selected;


        // Columns are added in export order: eight student columns, then the four attendance
        // columns when ipr_attendance is set, then five course columns. That gives 13 columns, or
        // 17 with attendance. Every column is typed System.String, so all values are converted
        // with ToString before assignment.
        DataTable ExportTable = new DataTable();
        // ExportColumn is reused as a cursor. Each block replaces it with a fresh DataColumn
        // before adding, because adding an instance that already belongs to the table throws.
        DataColumn ExportColumn = new DataColumn();

        // Type.GetType("System.String") resolves to the string type. The same lookup is repeated
        // for every column added below.
        ExportColumn.DataType = Type.GetType("System.String");
        // "Stu ID" and the other column names here are the exact keys later used by ThisRow[...].
        // Renaming a column means changing the matching assignment in all 34 row blocks.
        ExportColumn.ColumnName = "Stu ID";
        ExportTable.Columns.Add(ExportColumn);


        ExportColumn = new DataColumn();
        ExportColumn.DataType = Type.GetType("System.String");
        ExportColumn.ColumnName = "Student Name";
        ExportTable.Columns.Add(ExportColumn);

        ExportColumn = new DataColumn();
        ExportColumn.DataType = Type.GetType("System.String");
        ExportColumn.ColumnName = "Grade Level";
        ExportTable.Columns.Add(ExportColumn);

        ExportColumn = new DataColumn();
        ExportColumn.DataType = Type.GetType("System.String");
        ExportColumn.ColumnName = "School Year";
        ExportTable.Columns.Add(ExportColumn);

        ExportColumn = new DataColumn();
        ExportColumn.DataType = Type.GetType("System.String");
        // "Term GPA", "Grad Credit", "Cum GPA" and "Year GPA" are per-student values from
        // Tables[0]. They are copied unchanged into every row the student produces, whatever the
        // course or term.
        ExportColumn.ColumnName = "Term GPA";
        ExportTable.Columns.Add(ExportColumn);

        ExportColumn = new DataColumn();
        ExportColumn.DataType = Type.GetType("System.String");
        ExportColumn.ColumnName = "Grad Credit";
        ExportTable.Columns.Add(ExportColumn);

        ExportColumn = new DataColumn();
        ExportColumn.DataType = Type.GetType("System.String");
        ExportColumn.ColumnName = "Cum GPA";
        ExportTable.Columns.Add(ExportColumn);

        ExportColumn = new DataColumn();
        ExportColumn.DataType = Type.GetType("System.String");
        ExportColumn.ColumnName = "Year GPA";
        ExportTable.Columns.Add(ExportColumn);

        // The attendance columns sit between the student and course columns only when the checkbox
        // is set. When it is clear the table has none of them, and each row block skips them
        // through the same flag.
        if (ipr_attendance)
        {
            ExportColumn = new DataColumn();
            ExportColumn.DataType = Type.GetType("System.String");
            // Receives _CurrentTermAbsences: the first attendance row's selected-term value plus
            // the second row's, when exactly three rows exist.
            ExportColumn.ColumnName = "Term Abs";
            ExportTable.Columns.Add(ExportColumn);


            ExportColumn = new DataColumn();
            ExportColumn.DataType = Type.GetType("System.String");
            // Receives _TardiesToday. This is the selected-term value of the third attendance row
            // when there are exactly three rows, otherwise of the second row when there is more
            // than one.
            ExportColumn.ColumnName = "Term Tdy";
            ExportTable.Columns.Add(ExportColumn);

            ExportColumn = new DataColumn();
            ExportColumn.DataType = Type.GetType("System.String");
            // Receives _CurrentYearAbsences: the first attendance row's Total plus the second
            // row's Total, when exactly three rows exist.
            ExportColumn.ColumnName = "Tot Abs";
            ExportTable.Columns.Add(ExportColumn);

            ExportColumn = new DataColumn();
            ExportColumn.DataType = Type.GetType("System.String");
            // Receives _AbsencesToday. This is the Total of the third attendance row when there
            // are exactly three rows, otherwise of the second row when there is more than one.
            ExportColumn.ColumnName = "Tot Tdy";
            ExportTable.Columns.Add(ExportColumn);
        }

        ExportColumn = new DataColumn();
        ExportColumn.DataType = Type.GetType("System.String");
        // The five course columns come last. "Course" and "Teacher" come from the course row.
        // "Term Comment" is set only when the course's TermComment flag is nonzero. "Term" and
        // "Letter Grade" depend on which grade slot produced the row.
        ExportColumn.ColumnName = "Course";
        ExportTable.Columns.Add(ExportColumn);

        ExportColumn = new DataColumn();
        ExportColumn.DataType = Type.GetType("System.String");
        ExportColumn.ColumnName = "Teacher";
        ExportTable.Columns.Add(ExportColumn);

        ExportColumn = new DataColumn();
        ExportColumn.DataType = Type.GetType("System.String");
        ExportColumn.ColumnName = "Term Comment";
        ExportTable.Columns.Add(ExportColumn);

        ExportColumn = new DataColumn();
        ExportColumn.DataType = Type.GetType("System.String");
        // "Term" holds a short fixed label for the grade slot, such as Q1, S2EX, Tri3, Hex4 or Yr.
        // A student with several graded slots in one course therefore appears on several rows that
        // differ in this column and in the letter grade.
        ExportColumn.ColumnName = "Term";
        ExportTable.Columns.Add(ExportColumn);

        ExportColumn = new DataColumn();
        ExportColumn.DataType = Type.GetType("System.String");
        // Filled from the slot's matching GradeName column, not from the numeric grade. The
        // numeric grade only decides whether the row exists at all.
        ExportColumn.ColumnName = "Letter Grade";
        ExportTable.Columns.Add(ExportColumn);


        // The dropdown's selected value must parse as an integer, or Convert.ToInt32 throws. The
        // number chooses which radio list supplies the attendance column name.
        int ipr_term = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        // Holds the attendance column name looked up in Tables[2]. It is computed even when the
        // attendance checkbox is clear, because the attendance lookup below runs for every student
        // either way.
        string ipr_show_term = "";

        // Each case takes the selected item's display text and removes every space to form a
        // column name. For example, text such as "Term 2" would become "Term2". The chosen radio
        // list must have a selection, since SelectedItem is dereferenced directly. Values 4, 2, 8,
        // 11 and 35 pick quarters, semesters, trimesters, weeks and summer respectively; any other
        // value matches no case and leaves the name as initialised.
        switch (ipr_term)
        {
            case 4:
                ipr_show_term = rbl_Quarters.SelectedItem.Text.ToString().Replace(" ", "");
                break;

            case 2:
                ipr_show_term = rbl_Semesters.SelectedItem.Text.ToString().Replace(" ", "");
                break;

            case 8:
                ipr_show_term = rbl_Trimesters.SelectedItem.Text.ToString().Replace(" ", "");
                break;

            case 11:
                ipr_show_term = rbl_Weeks.SelectedItem.Text.ToString().Replace(" ", "");
                break;

            case 35:
                ipr_show_term = rbl_summer.SelectedItem.Text.ToString().Replace(" ", "");
                break;
        }


        // Students are visited in Tables[0] order, and each student's rows are appended before the
        // next student starts, so the export is grouped by student. A student with no matching
        // course rows, or whose courses have no positive grade, contributes no rows at all.
        foreach (DataRow ThisStudent in ds_ReportCard.Tables[0].Rows)
        {
            DataRow[] foundRows;

            // The filter compares StuRefNum to the student's value inserted without quotes, which
            // suits a numeric column. The matching rows are then read by position, so the order
            // Select returns them in decides which count lands in which variable.
            foundRows =
                ds_ReportCard.Tables[2].Select("StuRefNum=" + ThisStudent["StuRefNum"].ToString());

            // All six counters start at zero. A student with no attendance rows, or with fewer
            // than three, still exports zeros for every value that is not read below.
            int _TardiesInTerm = 0;
            int _TardiesTotal = 0;
            int _AbsencesInTerm = 0;
            int _AbsencesTotal = 0;
            int _TardiesToday = 0;
            int _AbsencesToday = 0;

            // With one or more attendance rows, the first row's selected-term column and its Total
            // give _TardiesInTerm and _TardiesTotal. Values pass through Convert.ToInt16, so a
            // DBNull cell throws InvalidCastException and a value above 32767 throws
            // OverflowException.
            if (foundRows.Length != 0)
            {
                _TardiesInTerm = Convert.ToInt16(foundRows[0][ipr_show_term]);
                _TardiesTotal = Convert.ToInt16(foundRows[0]["Total"]);
            }

            // Exactly three rows: the second row feeds _AbsencesInTerm and _AbsencesTotal, and the
            // third row's term column and Total feed _TardiesToday and _AbsencesToday.
            if (foundRows.Length == 3)
            {
                _AbsencesInTerm = Convert.ToInt16(foundRows[1][ipr_show_term]);
                _AbsencesTotal = Convert.ToInt16(foundRows[1]["Total"]);
                _TardiesToday = Convert.ToInt16(foundRows[2][ipr_show_term]);
                _AbsencesToday = Convert.ToInt16(foundRows[2]["Total"]);
            }
            else if (foundRows.Length > 1)
            {
                // Two rows, or more than three: the second row feeds _TardiesToday and
                // _AbsencesToday, while the absence pair stays zero. The term and total sums then
                // equal the first row's values alone. For example, two rows with term values 2 and
                // 1 and totals 7 and 4 give Term Abs 2, Term Tdy 1, Tot Abs 7 and Tot Tdy 4.
                _TardiesToday = Convert.ToInt16(foundRows[1][ipr_show_term]);
                _AbsencesToday = Convert.ToInt16(foundRows[1]["Total"]);
            }

            // Adds the first and second rows' term values, the second counting only when there are
            // exactly three rows. For example, three rows whose term columns hold 2, 3 and 1 give
            // 2 + 3 = 5 for "Term Abs", and the 1 goes to "Term Tdy".
            int _CurrentTermAbsences = _TardiesInTerm + _AbsencesInTerm;
            // The same sum over the Total column. Three rows with totals 10, 6 and 4 give 10 + 6 =
            // 16 for "Tot Abs", and the 4 goes to "Tot Tdy".
            int _CurrentYearAbsences = _TardiesTotal + _AbsencesTotal;

            DataRow[] courseGrades;

            // Uses the same unquoted StuRefNum filter as the attendance lookup, this time against
            // the course table. Each returned course row is expanded into up to 34 export rows.
            courseGrades = ds_ReportCard.Tables[1].Select("StuRefNum=" + ThisStudent["StuRefNum"].ToString());


            // Each course is tested against 34 grade columns in a fixed order: the four quarters,
            // two semesters, three trimesters, six Hex slots, summer and year, each followed by
            // its exam. A slot yields a row only when its grade converts to a number above zero,
            // so zero or negative grades produce nothing. A DBNull grade throws in
            // Convert.ToInt16.
            foreach (DataRow ThisCourse in courseGrades)
            {
                //quarters
                if (Convert.ToInt16(ThisCourse["Qtr1Grade"]) > 0)
                {
                    // A positive Qtr1Grade produces a row labelled Q1, whose letter grade comes
                    // from Qtr1GradeName; the numeric grade itself is never exported. NewRow
                    // returns a detached row with every column DBNull until assigned, and the row
                    // joins the table only at Rows.Add.
                    DataRow ThisRow = ExportTable.NewRow();

                    // Stu ID is taken from StudentID. StuRefNum is used only to match the three
                    // tables and is not exported.
                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    // DBNull.ToString returns an empty string, so a null name, grade level or GPA
                    // exports as an empty cell. The Convert.ToInt16 reads, by contrast, throw on
                    // DBNull.
                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    // Common.GetTwoPartSchoolYear is called again for each row rather than once
                    // per export. Each row carries the string returned by its own call.
                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    // This is the same flag that created the attendance columns. Writing these
                    // four cells without it would fail, because the columns would not exist.
                    if (ipr_attendance)
                    {
                        // The attendance numbers were computed once per student, before the course
                        // loop. Every row of that student therefore carries the same four values,
                        // whichever term the row is for.
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    // TermComment is converted to a number and used as a flag. When it is zero,
                    // the "Term Comment" cell stays DBNull. When it is set, the same TheComment
                    // text is repeated on every row the course produces, whichever slot the row is
                    // for.
                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Q1";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Qtr1GradeName"].ToString();

                    // Each row is appended as soon as it is filled, so within a course Q1 comes
                    // before Q1EX and before all later slots.
                    ExportTable.Rows.Add(ThisRow);
                }

                // A positive Qtr1ExamGrade adds a separate Q1EX row. This check does not depend on
                // whether the Q1 row was written, so a course can export an exam row without its
                // term row, or the reverse.
                if (Convert.ToInt16(ThisCourse["Qtr1ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    // Exam labels append EX to the matching term label. The letter grade is read
                    // from the exam's own GradeName column, not the term's.
                    ThisRow["Term"] = "Q1EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Qtr1ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                // Second-quarter slot: a positive Qtr2Grade yields a Q2 row, with the letter grade
                // taken from Qtr2GradeName. The student and attendance fields are filled exactly
                // as in the Q1 block.
                if (Convert.ToInt16(ThisCourse["Qtr2Grade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Q2";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Qtr2GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                // A positive Qtr2ExamGrade yields a Q2EX row, with the letter grade taken from
                // Qtr2ExamGradeName. It is tested only after the Q2 slot, which keeps the
                // term-then-exam order within the course.
                if (Convert.ToInt16(ThisCourse["Qtr2ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Q2EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Qtr2ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                // Third-quarter slot: a positive Qtr3Grade yields a Q3 row with the Qtr3GradeName
                // letter. Like every slot, it is tested whatever term type the dropdown selects.
                if (Convert.ToInt16(ThisCourse["Qtr3Grade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Q3";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Qtr3GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                // A positive Qtr3ExamGrade yields a Q3EX row with the Qtr3ExamGradeName letter. A
                // grade of zero here simply skips the row; it does not affect the other slots.
                if (Convert.ToInt16(ThisCourse["Qtr3ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Q3EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Qtr3ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }


                // Fourth-quarter slot: a positive Qtr4Grade yields a Q4 row with the Qtr4GradeName
                // letter. This is the last quarter tested before its exam and the semester slots.
                if (Convert.ToInt16(ThisCourse["Qtr4Grade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Q4";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Qtr4GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                // A positive Qtr4ExamGrade yields a Q4EX row with the Qtr4ExamGradeName letter. It
                // ends the eight quarter checks for this course.
                if (Convert.ToInt16(ThisCourse["Qtr4ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Q4EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Qtr4ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                //semesters
                if (Convert.ToInt16(ThisCourse["Sem1Grade"]) > 0)
                {
                    // The semester slots are checked whatever term type is selected in the
                    // dropdown, which only affects the attendance column. A course holding both
                    // quarter and semester grades exports rows for both. A positive Sem1Grade
                    // yields an S1 row with the Sem1GradeName letter.
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "S1";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Sem1GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
                // A positive Sem1ExamGrade yields an S1EX row with the Sem1ExamGradeName letter.
                // It does not depend on whether the S1 row was written.
                if (Convert.ToInt16(ThisCourse["Sem1ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "S1EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Sem1ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                // A positive Sem2Grade yields an S2 row with the Sem2GradeName letter. Its course
                // name and teacher come from the same course row as the other slots.
                if (Convert.ToInt16(ThisCourse["Sem2Grade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "S2";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Sem2GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
                // A positive Sem2ExamGrade yields an S2EX row with the Sem2ExamGradeName letter.
                // It closes the four semester checks.
                if (Convert.ToInt16(ThisCourse["Sem2ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "S2EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Sem2ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                //trimester
                if (Convert.ToInt16(ThisCourse["Tri1Grade"]) > 0)
                {
                    // Trimester slots follow the semesters. A positive Tri1Grade yields a row
                    // labelled Tri1 with the Tri1GradeName letter. Unlike the quarter and semester
                    // labels, these spell out the Tri prefix.
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    // This label is written as it stands, with no space, so it matches the pattern
                    // of the other trimester labels.
                    ThisRow["Term"] = "Tri1";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Tri1GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
                // A positive Tri1ExamGrade yields a Tri1EX row with the Tri1ExamGradeName letter.
                // It is tested independently of the Tri1 slot.
                if (Convert.ToInt16(ThisCourse["Tri1ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Tri1EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Tri1ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                // A positive Tri2Grade yields a Tri2 row with the Tri2GradeName letter. The
                // student-level GPA fields repeat here unchanged.
                if (Convert.ToInt16(ThisCourse["Tri2Grade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Tri2";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Tri2GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
                // A positive Tri2ExamGrade yields a Tri2EX row with the Tri2ExamGradeName letter.
                // It is tested only after Tri2, preserving the term-then-exam order.
                if (Convert.ToInt16(ThisCourse["Tri2ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Tri2EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Tri2ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }



                // A positive Tri3Grade yields a Tri3 row with the Tri3GradeName letter. This is
                // the last trimester term slot.
                if (Convert.ToInt16(ThisCourse["Tri3Grade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Tri3";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Tri3GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
                // A positive Tri3ExamGrade yields a Tri3EX row with the Tri3ExamGradeName letter.
                // It ends the six trimester checks.
                if (Convert.ToInt16(ThisCourse["Tri3ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Tri3EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Tri3ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                //weeks - hybrid
                if (Convert.ToInt16(ThisCourse["Hex1Grade"]) > 0)
                {
                    // The six Hex slots come after the trimesters and use the labels Hex1 to Hex6
                    // as written. A positive Hex1Grade yields a Hex1 row with the Hex1GradeName
                    // letter.
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    // The label matches the grade column's prefix, so the Term value and the
                    // GradeName column used below share the same slot name.
                    ThisRow["Term"] = "Hex1";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Hex1GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
                // A positive Hex1ExamGrade yields a Hex1EX row with the Hex1ExamGradeName letter.
                // It does not depend on the Hex1 slot.
                if (Convert.ToInt16(ThisCourse["Hex1ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Hex1EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Hex1ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                // A positive Hex2Grade yields a Hex2 row with the Hex2GradeName letter. The
                // attendance cells repeat the per-student values computed before the course loop.
                if (Convert.ToInt16(ThisCourse["Hex2Grade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Hex2";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Hex2GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
                // A positive Hex2ExamGrade yields a Hex2EX row with the Hex2ExamGradeName letter.
                if (Convert.ToInt16(ThisCourse["Hex2ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Hex2EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Hex2ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                // A positive Hex3Grade yields a Hex3 row with the Hex3GradeName letter. Zero or
                // negative values skip this slot only.
                if (Convert.ToInt16(ThisCourse["Hex3Grade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Hex3";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Hex3GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
                // A positive Hex3ExamGrade yields a Hex3EX row with the Hex3ExamGradeName letter.
                if (Convert.ToInt16(ThisCourse["Hex3ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Hex3EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Hex3ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                // A positive Hex4Grade yields a Hex4 row with the Hex4GradeName letter. The
                // comment cell follows the course-wide TermComment flag, as in every slot.
                if (Convert.ToInt16(ThisCourse["Hex4Grade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Hex4";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Hex4GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
                // A positive Hex4ExamGrade yields a Hex4EX row with the Hex4ExamGradeName letter.
                if (Convert.ToInt16(ThisCourse["Hex4ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Hex4EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Hex4ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                // A positive Hex5Grade yields a Hex5 row with the Hex5GradeName letter. It is
                // tested after Hex4EX and before its own exam.
                if (Convert.ToInt16(ThisCourse["Hex5Grade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Hex5";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Hex5GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
                // A positive Hex5ExamGrade yields a Hex5EX row with the Hex5ExamGradeName letter.
                if (Convert.ToInt16(ThisCourse["Hex5ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Hex5EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Hex5ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                // A positive Hex6Grade yields a Hex6 row with the Hex6GradeName letter. This is
                // the last Hex term slot.
                if (Convert.ToInt16(ThisCourse["Hex6Grade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Hex6";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Hex6GradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
                // A positive Hex6ExamGrade yields a Hex6EX row with the Hex6ExamGradeName letter.
                // It ends the twelve Hex checks.
                if (Convert.ToInt16(ThisCourse["Hex6ExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "Hex6EX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["Hex6ExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                //summer
                if (Convert.ToInt16(ThisCourse["SummerGrade"]) > 0)
                {
                    // Summer slot: a positive SummerGrade yields a row labelled Summer with the
                    // SummerGradeName letter. Unlike the numbered slots, this label carries no
                    // index.
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    // A fixed word rather than a numbered code. Anything reading the Term column
                    // has to accept labels of varying length.
                    ThisRow["Term"] = "Summer";

                    ThisRow["Letter Grade"] =
                        ThisCourse["SummerGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
                // A positive SummerExamGrade yields a SummerEX row with the SummerExamGradeName
                // letter.
                if (Convert.ToInt16(ThisCourse["SummerExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "SummerEX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["SummerExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }

                //yearlong
                if (Convert.ToInt16(ThisCourse["YearGrade"]) > 0)
                {
                    // Year-long slot: a positive YearGrade yields a row labelled Yr with the
                    // YearGradeName letter. It is tested after all the term-based slots.
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    // "Yr" is the shortest of the labels. The student's "Year GPA" column is
                    // separate and is filled from Tables[0], not from this grade.
                    ThisRow["Term"] = "Yr";

                    ThisRow["Letter Grade"] =
                        ThisCourse["YearGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
                // A positive YearExamGrade yields a YrEX row with the YearExamGradeName letter.
                // This is the 34th and final slot, so a course's rows end here before the next
                // course starts.
                if (Convert.ToInt16(ThisCourse["YearExamGrade"]) > 0)
                {
                    DataRow ThisRow = ExportTable.NewRow();

                    ThisRow["Stu ID"] =
                        ThisStudent["StudentID"].ToString();

                    ThisRow["Student Name"] =
                        ThisStudent["StudentName"].ToString();

                    ThisRow["Grade Level"] =
                        ThisStudent["StudentGrade"].ToString();

                    ThisRow["School Year"] =
                        Common.GetTwoPartSchoolYear();

                    ThisRow["Term GPA"] =
                        ThisStudent["TermGPA"].ToString();

                    ThisRow["Grad Credit"] =
                        ThisStudent["GradCredits"].ToString();

                    ThisRow["Cum GPA"] =
                        ThisStudent["CumGPA"].ToString();

                    ThisRow["Year GPA"] =
                        ThisStudent["YearGPA"].ToString();

                    if (ipr_attendance)
                    {
                        ThisRow["Term Abs"] =
                            _CurrentTermAbsences.ToString();

                        ThisRow["Term Tdy"] =
                            _TardiesToday.ToString();

                        ThisRow["Tot Abs"] =
                            _CurrentYearAbsences.ToString();

                        ThisRow["Tot Tdy"] =
                            _AbsencesToday.ToString();
                    }

                    ThisRow["Course"] =
                        ThisCourse["CourseName"].ToString();

                    ThisRow["Teacher"] =
                        ThisCourse["Teacher"].ToString();

                    if (Convert.ToInt16(ThisCourse["TermComment"]) != 0)
                    {
                        ThisRow["Term Comment"] =
                            ThisCourse["TheComment"].ToString();
                    }

                    ThisRow["Term"] = "YrEX";

                    ThisRow["Letter Grade"] =
                        ThisCourse["YearExamGradeName"].ToString();

                    ExportTable.Rows.Add(ThisRow);
                }
            }
        }

        // The finished table is stored only after every student and course has been processed. If
        // any conversion above throws, this key keeps its earlier value, while the name and
        // delimiter keys set at the start have already been written.
        Session["ExportFileDataTable"] = ExportTable;
        // The header row count is stored as the string "0", produced by Convert.ToString, rather
        // than as an integer. Code reading this key receives a string.
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
    }
}
