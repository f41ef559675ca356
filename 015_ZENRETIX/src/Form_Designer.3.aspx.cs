/*
 * Page methods behind a report card form designer. The browser calls them with string arguments;
 * they edit a form kept in session state under "CurrentForm" and return small lists the client
 * reads back. Edit methods load the form from session, then add, change or remove entries in its
 * FormItems array. They build a Label for the changed item through the page's Build...Item
 * helpers, render it to HTML, store the form back in session and record it with InsertUndo. Lookup
 * methods fill the designer's pick lists by querying per-year, per-building tables whose names
 * come from SqlTableDefinitions, and the instance and course queries switch layout when the
 * session year "schoolSpecsYear" is 2021 or later.
 */
#region Using Directives

using System.Collections.Generic;
using MelveTor;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Ionic.Zip;
using TelmeLio;
using System.Net.Mail;

#endregion
#region Namespace

#endregion

#region Class Declarations

public partial class Form_Designer : System.Web.UI.Page
{
    /// <summary>
    /// Escapes a value with MySqlHelper.EscapeString so it can sit between the single quotes of a
    /// MySQL string literal built by concatenation. A null value passes through as null, and C#
    /// concatenation turns it into an empty string, so the SQL ends up comparing against ''.
    /// </summary>
    private static string EscapeSqlValue(string value)
    {
        return value == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
    }

    /// <summary>
    /// Forwards to DeleteItem.DeleteFormItem with the index converted to a short. A non-numeric
    /// index, or one outside the Int16 range, throws before the delete is reached.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<DeleteItem> DeleteFormItem(string FormIndex, string ItemID)
    {
        DeleteItem deleteitem = new DeleteItem();
        return deleteitem.DeleteFormItem(Convert.ToInt16(FormIndex), ItemID);
    }

    /// <summary>
    /// Removes several items given as a comma-separated list of positions, for example "1,3", and
    /// echoes that same string back as itemID. A blank or non-numeric entry makes int.Parse throw
    /// before any removal. The session form is only replaced after every removal succeeds.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<DeleteItem> DeleteFormItems(string FormIndex)
    {
        // The form must already be in session; a missing entry leaves this null and the next line
        // throws.
        SnB_ReportCardForm SnB_ReportCardForm = (SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"];
        // Removals run on a list copy because the FormItems array cannot shrink in place.
        var tempList = SnB_ReportCardForm.FormItems.Cast<SnB_ReportCardFormFormItem>().ToList();
        int[] Indexes = FormIndex.Split(',').Select(int.Parse).ToArray();
        // Reversing ascending positions makes removal run from the back. With "1,3", item 3 goes
        // first, then item 1. Removing 1 first would shift the old item 3 down to position 2, and
        // the second removal would hit the wrong entry. Positions sent in any other order get no
        // such ordering.
        Array.Reverse(Indexes);
        foreach (int Index in Indexes)
        {
            // A position at or past the list's current length throws ArgumentOutOfRangeException,
            // and the form in session stays as it was.
            tempList.RemoveAt(Convert.ToInt16(Index));
        }

        // Writing the array back and reassigning the session entry make the shortened list what
        // later calls see.
        SnB_ReportCardForm.FormItems = tempList.Cast<SnB_ReportCardFormFormItem>().ToArray();
        HttpContext.Current.Session["CurrentForm"] = SnB_ReportCardForm;
        // Records the new state for undo, passing true here where the save and add methods in this
        // class pass false.
        InsertUndo(SnB_ReportCardForm, true);

        return new List<DeleteItem>
        {
            new DeleteItem {itemID = FormIndex}
        };
    }

    /// <summary>
    /// Delegates creation of a new item to AddFormItem.AddNewFormItem. Position and size arrive as
    /// strings and must parse as Int16, or the call throws.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<AddFormItem> AddNewFormItem(string ItemType, string TopPos, string LeftPos, string Width, string Height)
    {
        AddFormItem additem = new AddFormItem();
        return additem.AddNewFormItem(ItemType, Convert.ToInt16(TopPos), Convert.ToInt16(LeftPos), Convert.ToInt16(Width), Convert.ToInt16(Height));
    }

    /// <summary>
    /// Delegates saving of position, size, font and text for the item at FormIndex to SaveItemAttr.
    /// Only the index and the four geometry values are converted here; the style values pass
    /// through as strings.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<SaveItemAttr> SaveFormItemAttr(string FormIndex, string ItemType, string FontFamily, string Bold, string Italic, string Underline, string FontSize, string Align, string Frame, string TopPos, string LeftPos, string Width, string Height, string text)
    {
        SaveItemAttr enteritem = new SaveItemAttr();
        return enteritem.SaveFormItemAttr(Convert.ToInt16(FormIndex), ItemType, FontFamily, Bold, Italic, Underline, FontSize, Align, Frame, Convert.ToInt16(TopPos), Convert.ToInt16(LeftPos), Convert.ToInt16(Width), Convert.ToInt16(Height), text);
    }

    /// <summary>
    /// Attaches subject area, standard, benchmark group and benchmark IDs to the existing item at
    /// FormIndex and re-renders it. The item's type string picks both the builder and the extra
    /// fields stored: a plain benchmark takes only the IDs, while result and comment items also
    /// take instance, term and style.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<AddFormItem> SaveBenchmark(string FormIndex, string ItemType, string subject_area_id, string standard_id, string benchmark_group_id, string benchmarkid, string BenchmarkInstanceID, string term, string style)
    {
        short itemIndex = Convert.ToInt16(FormIndex);
        SnB_ReportCardForm SnB_ReportCardForm = (SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"];
        // A fresh page instance is needed because this method is static; it serves only for its
        // build and render helpers.
        Form_Designer Form_Designer = new Form_Designer();
        string itemhtml = "";
        string itemID = "";
        // FormIndex must point at an existing item; a value past the array end throws
        // IndexOutOfRangeException.
        SnB_ReportCardFormFormItem newItem = SnB_ReportCardForm.FormItems[itemIndex];
        newItem.SubjectAreaID = subject_area_id;
        newItem.SubjectAreaIDSpecified = true;
        newItem.StandardID = standard_id;
        newItem.StandardIDSpecified = true;
        newItem.BenchmarkGroupID = benchmark_group_id;
        newItem.BenchmarkGroupIDSpecified = true;
        newItem.BenchmarkID = benchmarkid;

        if (newItem.type.Equals("<<Benchmark>>"))
        {
            Label Label = new Label();
            Label = Form_Designer.BuildBenchmarkItem(newItem, Convert.ToInt16(FormIndex));
            // The ID is prefixed before being copied into itemID, so the caller receives the
            // prefixed ID.
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            itemID = Label.ID.ToString();
            itemhtml = Form_Designer.RenderControl(Label);
        }
        else if (newItem.type.Equals("<<Benchmark Result>>"))
        {
            // An instance ID of "undefined" is stored as "Any", the same value
            // LoadBenchmarkInstances lists first. Only result items get this substitution; comment
            // items keep the value as received.
            if (BenchmarkInstanceID.Equals("undefined"))
            {
                BenchmarkInstanceID = "Any";
            }
            newItem.BenchmarkInstanceID = BenchmarkInstanceID;
            newItem.Term = term;
            newItem.Style = style;
            Label Label = new Label();
            Label = Form_Designer.BuildBenchmarkResultItem(newItem, Convert.ToInt16(FormIndex));
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            itemID = Label.ID.ToString();
            itemhtml = Form_Designer.RenderControl(Label);
        }
        else if (newItem.type.Equals("<<Benchmark Comment>>"))
        {
            newItem.BenchmarkInstanceID = BenchmarkInstanceID;
            newItem.Term = term;
            newItem.Style = style;
            Label Label = new Label();
            Label = Form_Designer.BuildBenchmarkCommentItem(newItem, Convert.ToInt16(FormIndex));
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            itemID = Label.ID.ToString();
            itemhtml = Form_Designer.RenderControl(Label);
        }

        // If the type matches none of the three cases, the IDs set above are still saved and an
        // undo entry recorded, but itemID and itemhtml come back empty.
        HttpContext.Current.Session["CurrentForm"] = SnB_ReportCardForm;
        InsertUndo(SnB_ReportCardForm, false);

        return new List<AddFormItem>
        {
            new AddFormItem {itemID = itemID, itemhtml = itemhtml}
        };
    }

    /// <summary>
    /// Stores the absence choice, excused choice and term on the item at FormIndex, then re-renders
    /// it with BuildAttendanceItem without checking the item's type.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<AddFormItem> SaveAttendance(string FormIndex, string absenceChoice, string excusedChoice, string itemTerm)
    {
        short itemIndex = Convert.ToInt16(FormIndex);
        SnB_ReportCardForm SnB_ReportCardForm = (SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"];
        Form_Designer Form_Designer = new Form_Designer();
        string itemhtml = "";
        string itemID = "";

        SnB_ReportCardFormFormItem newItem = SnB_ReportCardForm.FormItems[itemIndex];
        newItem.AbsenceChoice = absenceChoice;
        newItem.ExcusedChoice = excusedChoice;
        newItem.Term = itemTerm;

        Label Label = new Label();
        Label = Form_Designer.BuildAttendanceItem(newItem, Convert.ToInt16(FormIndex));
        Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
        itemID = Label.ID.ToString();
        itemhtml = Form_Designer.RenderControl(Label);

        HttpContext.Current.Session["CurrentForm"] = SnB_ReportCardForm;
        InsertUndo(SnB_ReportCardForm, false);

        return new List<AddFormItem>
        {
            new AddFormItem {itemID = itemID, itemhtml = itemhtml}
        };
    }

    /// <summary>
    /// Lists the instances of one benchmark for a pick list. It always starts with an "Any" entry,
    /// so the result is never empty even when the query returns no rows.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<BenchmarkInstance> LoadBenchmarkInstances(string subject_area_id, string standard_id, string benchmark_group_id, string benchmark_id)
    {
        List<BenchmarkInstance> benchmarkInstances = new List<BenchmarkInstance>();
        benchmarkInstances.Add(new BenchmarkInstance()
        {
            BenchmarkInstanceID = "Any",
            InstanceName = "Any"
        });
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string coursestable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // The session year selects the query layout. A missing session value converts to 0 and
        // takes the pre-2021 query.
        Int16 yearnum = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string query = "";
        if (yearnum >= 2021)
        {
            // From 2021, a course instance ID (one starting with C) has its course number read as
            // the four characters after the C, and the display replaces that number with
            // UserCourseID. Other IDs show "Grade " plus characters 3 and 4, so an ID whose third
            // and fourth characters are "05" shows "Grade 05". NULL instance text becomes '' so
            // CONCAT does not turn the whole name into NULL.
            query = ("SELECT " + "bi.SubjectAreaID " + ", " + "bi.StandardID " + ", " + "bi.ID " + ", " + "bi.Text " + ", "
                     + "CONCAT"
                     + "("
                     + "(CASE WHEN bi.ID LIKE 'C%' THEN CONCAT('C', c.UserCourseID) ELSE bi.ID END)"
                     + ", ' - ', "
                     + "(CASE WHEN bi.ID LIKE 'C%' THEN CONCAT(c.UserCourseID, ' - ', c.CourseName) ELSE CONCAT('Grade', ' ', SUBSTRING(bi.ID, 3, 2)) END)"
                     + ", ' - ', "
                     + "CAST(IFNULL(bi.Text, '') AS CHAR)"
                     + ") "
                     + "AS InstanceName " +
                     "FROM " + tablename + " bi " +
                     "LEFT JOIN " + coursestable + " c " +
                     "ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) " +
                     "WHERE bi.SubjectAreaID = '" + EscapeSqlValue(subject_area_id) + "' AND bi.StandardID = '" + EscapeSqlValue(standard_id) + "' AND bi.BenchmarkGroupID = '" + EscapeSqlValue(benchmark_group_id) + "' AND bi.BenchmarkID = '" + EscapeSqlValue(benchmark_id) + "' " +
                     "ORDER BY bi.ID;");
        }
        else
        {
            // Before 2021 the raw ID leads the name. The course number is the three characters
            // after the C, and the course part shows that CourseNum with the course name.
            query = ("SELECT " + "bi.SubjectAreaID " + ", " + "bi.StandardID " + ", " + "bi.ID " + ", " + "bi.Text " + ", "
                     + "CONCAT"
                     + "("
                     + "bi.ID"
                     + ", ' - ', "
                     + "(CASE WHEN bi.ID LIKE 'C%' THEN CONCAT(CAST(c.CourseNum AS CHAR), ' - ', c.CourseName) ELSE CONCAT('Grade', ' ', SUBSTRING(bi.ID, 3, 2)) END)"
                     + ", ' - ', "
                     + "CAST(IFNULL(bi.Text, '') AS CHAR)"
                     + ") "
                     + "AS InstanceName " +
                     "FROM " + tablename + " bi " +
                     "LEFT JOIN " + coursestable + " c " +
                     "ON c.CourseNum = SUBSTRING(bi.ID, 2, 3) " +
                     "WHERE bi.SubjectAreaID = '" + EscapeSqlValue(subject_area_id) + "' AND bi.StandardID = '" + EscapeSqlValue(standard_id) + "' AND bi.BenchmarkGroupID = '" + EscapeSqlValue(benchmark_group_id) + "' AND bi.BenchmarkID = '" + EscapeSqlValue(benchmark_id) + "' " +
                     "ORDER BY bi.ID;");
        }

        // Query rows are appended after the "Any" entry, in ID order.
        foreach (DataRow row in TelmeLio.DataAccess.RunSqlQuerywithDataTable(query).Rows)
        {
            benchmarkInstances.Add(new BenchmarkInstance()
            {
                BenchmarkInstanceID = row["ID"].ToString(),
                InstanceName = row["InstanceName"].ToString()
            });
        }

        return benchmarkInstances;
    }

    /// <summary>
    /// Lists benchmarks under one subject area, standard and group. The LEFT JOIN plus bi.ID
    /// &lt;&gt; '' keeps only benchmarks with at least one instance that has a non-empty ID. A
    /// benchmark with no instance gets NULL there, and NULL &lt;&gt; '' is not true. GROUP BY b.ID
    /// then folds the join rows of one benchmark into a single row.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<Benchmarks> LoadBenchmarks(string subject_area_id, string standard_id, string benchmark_group_id)
    {
        List<Benchmarks> benchmarks = new List<Benchmarks>();
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string instancetable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        foreach (DataRow row in TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                "b.SubjectAreaID " +
                ", " +
                "b.ID " +
                ", " +
                "b.Name " +
                "FROM " + tablename + " b " +
                "LEFT JOIN " + instancetable + " bi " +
                "ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID " +
                "WHERE b.SubjectAreaID = '" + EscapeSqlValue(subject_area_id) + "' AND b.StandardID = '" + EscapeSqlValue(standard_id) + "' AND b.BenchmarkGroupID = '" + EscapeSqlValue(benchmark_group_id) + "' AND bi.ID <> '' " +
                "GROUP BY b.ID " +
                "ORDER BY b.ID;").Rows)
        {
            benchmarks.Add(new Benchmarks()
            {
                BenchmarkID = row["ID"].ToString(),
                BenchmarkName = row["Name"].ToString()
            });
        }

        return benchmarks;
    }

    /// <summary>
    /// Lists every benchmark group in the year and building table, ordered by ID, with no filter.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<BenchmarkGroups> LoadBenchmarkGroups()
    {
        List<BenchmarkGroups> benchmarkGroups = new List<BenchmarkGroups>();
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");

        foreach (DataRow row in TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT ID , Name FROM " + tablename + " ORDER BY ID;").Rows)
        {
            benchmarkGroups.Add(new BenchmarkGroups()
            {
                BenchmarkGroupID = row["ID"].ToString(),
                BenchmarkGroupName = row["Name"].ToString()
            });
        }

        return benchmarkGroups;
    }

    /// <summary>
    /// Stores subject area and standard IDs on the item at FormIndex, then re-renders it through
    /// the builder chosen by its type. Result and comment items also take the instance, term and
    /// style. The instance ID is stored exactly as received, with no "undefined" substitution.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<AddFormItem> SaveStandard(string FormIndex, string ItemType, string subject_area_id, string standard_id, string standardInstanceID, string term, string style)
    {
        short itemIndex = Convert.ToInt16(FormIndex);
        SnB_ReportCardForm SnB_ReportCardForm = (SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"];
        Form_Designer Form_Designer = new Form_Designer();
        string itemhtml = "";
        string itemID = "";
        // An index past the end of FormItems throws IndexOutOfRangeException before anything is
        // changed.
        SnB_ReportCardFormFormItem newItem = SnB_ReportCardForm.FormItems[itemIndex];
        newItem.SubjectAreaID = subject_area_id;
        newItem.SubjectAreaIDSpecified = true;
        newItem.StandardID = standard_id;
        newItem.StandardIDSpecified = true;
        newItem.BenchmarkGroupIDSpecified = true;

        if (newItem.type.Equals("<<Standard>>"))
        {
            Label Label = new Label();
            Label = Form_Designer.BuildStandardItem(newItem, Convert.ToInt16(FormIndex));
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            itemID = Label.ID.ToString();
            itemhtml = Form_Designer.RenderControl(Label);
        }
        else if (newItem.type.Equals("<<Standard Result>>"))
        {
            newItem.StandardInstanceID = standardInstanceID;
            newItem.Term = term;
            newItem.Style = style;
            Label Label = new Label();
            Label = Form_Designer.BuildStandardResultItem(newItem, Convert.ToInt16(FormIndex));
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            itemID = Label.ID.ToString();
            itemhtml = Form_Designer.RenderControl(Label);
        }
        else if (newItem.type.Equals("<<Standard Comment>>"))
        {
            newItem.StandardInstanceID = standardInstanceID;
            newItem.Term = term;
            newItem.Style = style;
            Label Label = new Label();
            Label = Form_Designer.BuildStandardCommentItem(newItem, Convert.ToInt16(FormIndex));
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            itemID = Label.ID.ToString();
            itemhtml = Form_Designer.RenderControl(Label);
        }

        // When the type matches none of the three standard cases, the IDs set above are still kept
        // and an undo entry recorded, with empty itemID and itemhtml returned.
        HttpContext.Current.Session["CurrentForm"] = SnB_ReportCardForm;
        InsertUndo(SnB_ReportCardForm, false);

        return new List<AddFormItem>
        {
            new AddFormItem {itemID = itemID, itemhtml = itemhtml}
        };
    }

    /// <summary>
    /// Lists standard instances for one subject area and standard, built the same way as the
    /// benchmark instance list. "Any" is always the first entry.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<StandardInstance> LoadStandardInstances(string subject_area_id, string standard_id)
    {
        List<StandardInstance> standardInstances = new List<StandardInstance>();
        standardInstances.Add(new StandardInstance()
        {
            StandardInstanceID = "Any",
            InstanceName = "Any"
        });
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string coursestable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // A missing session year converts to 0 and selects the pre-2021 query.
        Int16 yearnum = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string query = "";
        if (yearnum >= 2021)
        {
            // From 2021 a course instance ID yields a four-character course number after the C and
            // shows UserCourseID in its place. Other IDs show "Grade " plus their third and fourth
            // characters.
            query = ("SELECT " + "si.SubjectAreaID " + ", " + "si.StandardID " + ", " + "si.ID " + ", " + "si.Text " + ", "
                     + "CONCAT"
                     + "("
                     + "(CASE WHEN si.ID LIKE 'C%' THEN CONCAT('C', c.UserCourseID) ELSE si.ID END)"
                     + ", ' - ', "
                     + "(CASE WHEN si.ID LIKE 'C%' THEN CONCAT(c.UserCourseID, ' - ', c.CourseName) ELSE CONCAT('Grade', ' ', SUBSTRING(si.ID, 3, 2)) END)"
                     + ", ' - ', "
                     + "CAST(IFNULL(si.Text, '') AS CHAR)"
                     + ") "
                     + "AS InstanceName " +
                     "FROM " + tablename + " si " +
                     "LEFT JOIN " + coursestable + " c " +
                     "ON c.CourseNum = SUBSTRING(si.ID, 2, 4) " +
                     "WHERE si.SubjectAreaID = '" + EscapeSqlValue(subject_area_id) + "' AND si.StandardID = '" + EscapeSqlValue(standard_id) + "' " +
                     "ORDER BY si.ID;");
        }
        else
        {
            // Before 2021 the course number is three characters after the C, and the raw ID leads
            // the displayed name.
            query = ("SELECT " + "si.SubjectAreaID " + ", " + "si.StandardID " + ", " + "si.ID " + ", " + "si.Text " + ", "
                     + "CONCAT"
                     + "("
                     + "si.ID"
                     + ", ' - ', "
                     + "(CASE WHEN si.ID LIKE 'C%' THEN CONCAT(CAST(c.CourseNum AS CHAR), ' - ', c.CourseName) ELSE CONCAT('Grade', ' ', SUBSTRING(si.ID, 3, 2)) END)"
                     + ", ' - ', "
                     + "CAST(IFNULL(si.Text, '') AS CHAR)"
                     + ") "
                     + "AS InstanceName " +
                     "FROM " + tablename + " si " +
                     "LEFT JOIN " + coursestable + " c " +
                     "ON c.CourseNum = SUBSTRING(si.ID, 2, 3) " +
                     "WHERE si.SubjectAreaID = '" + EscapeSqlValue(subject_area_id) + "' AND si.StandardID = '" + EscapeSqlValue(standard_id) + "' " +
                     "ORDER BY si.ID;");
        }

        // Instances follow the "Any" entry in ID order.
        foreach (DataRow row in TelmeLio.DataAccess.RunSqlQuerywithDataTable(query).Rows)
        {
            standardInstances.Add(new StandardInstance()
            {
                StandardInstanceID = row["ID"].ToString(),
                InstanceName = row["InstanceName"].ToString()
            });
        }

        return standardInstances;
    }

    /// <summary>
    /// Lists standards for one subject area, ordered by ID. A null subject area escapes to an empty
    /// literal, so it matches only rows whose SubjectAreaID is empty.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<Standards> LoadStandards(string subject_area_id)
    {
        List<Standards> standards = new List<Standards>();
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");

        foreach (DataRow row in TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT SubjectAreaID , ID , Name FROM " + tablename + " WHERE SubjectAreaID = '" + EscapeSqlValue(subject_area_id) + "' ORDER BY ID;").Rows)
        {
            standards.Add(new Standards()
            {
                StandardID = row["ID"].ToString(),
                StandardName = row["Name"].ToString()
            });
        }

        return standards;
    }

    /// <summary>
    /// Lists all subject areas ordered by ID. When the current building's license number is "000",
    /// the query is skipped and an empty list is returned.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<LoadSubjectArea> LoadSubjectAreas()
    {
        List<LoadSubjectArea> loadSubjectAreas = new List<LoadSubjectArea>();
        string lic_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        if (lic_number != "000")
        {

            string subjectAreaTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");

            foreach (DataRow row in TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT ID , Name FROM " + subjectAreaTable + " ORDER BY ID;").Rows)
            {
                loadSubjectAreas.Add(new LoadSubjectArea()
                {
                    SubjectAreaID = row["ID"].ToString(),
                    SubjectName = row["Name"].ToString()
                });
            }
        }

        return loadSubjectAreas;
    }

    /// <summary>
    /// Builds a new course item from client values, renders its label and appends it to the session
    /// form. The label's text and attributes depend on which of the four course types the decoded
    /// type names.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<AddFormItem> AddNewCourseItem(string ItemType, string FontFamily, string Bold, string Italic, string Underline, string FontSize, string Align, string Frame, string TopPos, string LeftPos, string Width, string Height, string coursenum, string term)
    {
        SnB_ReportCardForm SnB_ReportCardForm = (SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"];

        SnB_ReportCardFormFormItem additem = new SnB_ReportCardFormFormItem();
        var tempList = SnB_ReportCardForm.FormItems.Cast<SnB_ReportCardFormFormItem>().ToList();
        // Single quotes are stripped from the font family, so "'Arial'" becomes Arial.
        additem.fontFamily = FontFamily.Replace("'", "");
        // A "px" suffix is dropped before parsing, so "12px" gives 12. A size that is still not a
        // whole number throws before the form is touched.
        additem.fontPtSize = Int16.Parse(FontSize.Replace("px", ""));
        additem.fontStyleBold = Bold;
        additem.fontStyleItalic = Italic;
        additem.fontStyleUnderline = Underline;
        additem.fontAlignment = Align;
        additem.frame = Frame;
        // The type comes from the client HTML-encoded, for example "&lt;&lt;Course Name&gt;&gt;",
        // and has to be decoded before it can be compared with the literal strings below.
        additem.type = HttpUtility.HtmlDecode(ItemType);
        additem.top = Convert.ToInt16(TopPos);
        additem.left = Convert.ToInt16(LeftPos);
        additem.width = Convert.ToInt16(Width);
        additem.height = Convert.ToInt16(Height);
        Form_Designer Form_Designer = new Form_Designer();
        string itemhtml = "";
        string itemID = "";
        // Splitting on commas turns "101,205" into two entries, while an empty string gives one
        // empty entry.
        additem.CourseNums = coursenum.Split(',');

        if (additem.type.Equals("<<Course Name>>"))
        {
            Label Label = new Label();
            // tempList.Count is taken before the add below, so it equals the position the item
            // will have once appended.
            Label = Form_Designer.BuildCourseNameItem(additem, tempList.Count);
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            itemID = Label.ID.ToString();
            itemhtml = Form_Designer.RenderControl(Label);
        }
        else if (additem.type.Equals("<<Course Teacher>>"))
        {
            Label Label = new Label();
            Label = Form_Designer.BuildCourseNameItem(additem, tempList.Count);
            string CourseNumAttrValue = string.Join(",", additem.CourseNums.ToArray());
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            Label.Attributes.Add("CourseNum", CourseNumAttrValue.ToString());
            itemID = Label.ID.ToString();
            // The label text is the type HTML-encoded, so "<<Course Teacher>>" shows literally
            // rather than being parsed as markup.
            Label.Text = HttpUtility.HtmlEncode(additem.type);
            itemhtml = Form_Designer.RenderControl(Label);
        }
        else if (additem.type.Equals("<<Course Grade>>"))
        {
            additem.Term = term;
            Label Label = new Label();
            Label = Form_Designer.BuildCourseNameItem(additem, tempList.Count);
            // Grade labels show only the term. The term and the joined course list also travel as
            // ItemTerm and CourseNum attributes on the rendered tag.
            Label.Text = additem.Term.ToString();
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            Label.Attributes.Add("ItemTerm", additem.Term.ToString());
            string CourseNumAttrValue = string.Join(",", additem.CourseNums.ToArray());
            Label.Attributes.Add("CourseNum", CourseNumAttrValue.ToString());
            itemID = Label.ID.ToString();
            itemhtml = Form_Designer.RenderControl(Label);
        }
        else if (additem.type.Equals("<<Course Comment>>"))
        {
            additem.Term = term;
            Label Label = new Label();
            Label = Form_Designer.BuildCourseNameItem(additem, tempList.Count);
            // Comment labels show the term followed by " Course Comment"; for example, a term of
            // "T1" gives "T1 Course Comment".
            Label.Text = additem.Term.ToString() + " Course Comment";
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            Label.Attributes.Add("ItemTerm", additem.Term.ToString());
            string CourseNumAttrValue = string.Join(",", additem.CourseNums.ToArray());
            Label.Attributes.Add("CourseNum", CourseNumAttrValue.ToString());
            itemID = Label.ID.ToString();
            itemhtml = Form_Designer.RenderControl(Label);
        }

        // The item is appended even when its type matched none of the four cases, in which case
        // itemID and itemhtml return empty.
        tempList.Add(additem);
        SnB_ReportCardForm.FormItems = tempList.Cast<SnB_ReportCardFormFormItem>().ToArray();
        HttpContext.Current.Session["CurrentForm"] = SnB_ReportCardForm;
        InsertUndo(SnB_ReportCardForm, false);

        return new List<AddFormItem>
        {
            new AddFormItem {itemID = itemID, itemhtml = itemhtml}
        };
    }

    /// <summary>
    /// Replaces the course list of an existing item, and the term of grade and comment items, then
    /// re-renders it. It uses the same label rules as AddNewCourseItem but keeps the item's current
    /// index.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<AddFormItem> SaveCourses(string FormIndex, string ItemType, string coursenum, string term)
    {
        short itemIndex = Convert.ToInt16(FormIndex);
        SnB_ReportCardForm SnB_ReportCardForm = (SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"];
        Form_Designer Form_Designer = new Form_Designer();
        string itemhtml = "";
        string itemID = "";
        // FormIndex must point at an existing item, or the lookup throws before any change.
        SnB_ReportCardFormFormItem newItem = SnB_ReportCardForm.FormItems[itemIndex];
        newItem.CourseNums = coursenum.Split(',');

        if (newItem.type.Equals("<<Course Name>>"))
        {
            Label Label = new Label();
            Label = Form_Designer.BuildCourseNameItem(newItem, itemIndex);
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            itemID = Label.ID.ToString();
            itemhtml = Form_Designer.RenderControl(Label);
        }
        else if (newItem.type.Equals("<<Course Teacher>>"))
        {
            Label Label = new Label();
            Label = Form_Designer.BuildCourseNameItem(newItem, itemIndex);

            string CourseNumAttrValue = string.Join(",", newItem.CourseNums.ToArray());
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            Label.Attributes.Add("CourseNum", CourseNumAttrValue.ToString());
            itemID = Label.ID.ToString();
            Label.Text = HttpUtility.HtmlEncode(newItem.type);
            itemhtml = Form_Designer.RenderControl(Label);
        }
        else if (newItem.type.Equals("<<Course Grade>>"))
        {
            newItem.Term = term;
            Label Label = new Label();
            Label = Form_Designer.BuildCourseNameItem(newItem, itemIndex);
            Label.Text = newItem.Term.ToString();
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            Label.Attributes.Add("ItemTerm", newItem.Term.ToString());
            string CourseNumAttrValue = string.Join(",", newItem.CourseNums.ToArray());
            Label.Attributes.Add("CourseNum", CourseNumAttrValue.ToString());
            itemID = Label.ID.ToString();
            itemhtml = Form_Designer.RenderControl(Label);
        }
        else if (newItem.type.Equals("<<Course Comment>>"))
        {
            newItem.Term = term;
            Label Label = new Label();
            Label = Form_Designer.BuildCourseNameItem(newItem, itemIndex);
            Label.Text = newItem.Term.ToString() + " Course Comment";
            Label.ID = "ctl00_ContentPlaceHolder_main_" + Label.ID.ToString();
            Label.Attributes.Add("ItemTerm", newItem.Term.ToString());
            string CourseNumAttrValue = string.Join(",", newItem.CourseNums.ToArray());
            Label.Attributes.Add("CourseNum", CourseNumAttrValue.ToString());
            itemID = Label.ID.ToString();
            itemhtml = Form_Designer.RenderControl(Label);
        }

        HttpContext.Current.Session["CurrentForm"] = SnB_ReportCardForm;
        InsertUndo(SnB_ReportCardForm, false);

        return new List<AddFormItem>
        {
            new AddFormItem {itemID = itemID, itemhtml = itemhtml}
        };
    }

    /// <summary>
    /// Lists courses for a pick list, returning CourseNum as the value and a display name. WHERE
    /// CourseName &lt;&gt; '' drops both empty and NULL names.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<Courses> LoadCourses()
    {
        List<Courses> coursename = new List<Courses>();
        string CoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        Int16 yearnum = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string query = "";
        if (yearnum >= 2021)
        {
            // From 2021 the display name starts with UserCourseID. ORDER BY uses the SIGNED alias,
            // so IDs sort as numbers: 9 comes before 10, where text order would put it after.
            query = ("SELECT " +
                    "CourseNum" + " , " +
                    "CAST(UserCourseID AS SIGNED) AS UserCourseID" + " , " +
                    "CONCAT(UserCourseID, '  -  ', CASE WHEN CourseName IS NULL THEN '' ELSE CourseName END) AS CourseName " +
                    "FROM " + CoursesTable + " WHERE CourseName <> '' ORDER BY UserCourseID;");
        }
        else
        {
            // Before 2021 the course number leads the name, as in "101  -  Algebra", with two
            // spaces on each side of the hyphen, and rows are ordered by CourseNum.
            query = ("SELECT " +
                    "CourseNum" + " , " +
                    "CONCAT(CAST(CourseNum AS CHAR), '  -  ', CASE WHEN CourseName IS NULL THEN '' ELSE CourseName END) AS CourseName " +
                    "FROM " + CoursesTable + " WHERE CourseName <> '' ORDER BY CourseNum;");
        }

        // The value returned is always the table's CourseNum, even when the displayed name starts
        // with UserCourseID.
        foreach (DataRow row in TelmeLio.DataAccess.RunSqlQuerywithDataTable(query).Rows)
        {
            coursename.Add(new Courses()
            {
                CourseName = row["CourseName"].ToString(),
                CourseNum = row["CourseNum"].ToString()
            });
        }

        return coursename;
    }
}

#endregion
