/*
 * Builds the report-card form designer canvas from a MelveTor.SnB_ReportCardForm and keeps it in
 * step with the page-setting controls. LoadFormItems walks FormItems in array order and dispatches
 * on each item's type string to a builder. Each builder starts from LabelItemFormSettings, sets
 * the label text, tags it with FormIndex, ItemType and ID attributes, and usually passes it
 * through a colour helper. LoadPageSettings sizes droptarget from FormSize and PageOrientation and
 * places the optional mailing label. The event handlers change the form object in
 * Session["CurrentForm"], serialize it to XML, rewrite line-break markup and hand the string to
 * UpDateForm.
 */
using KEV2.API_Class_Library;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class Form_Designer : System.Web.UI.Page
{
    /// <summary>
    /// Builds the label for a "&lt;&lt;Benchmark Result&gt;&gt;" item. The label from
    /// LabelItemFormSettings is reused, and the rest of the result comes from whether SubjectAreaID
    /// is set. A set SubjectAreaID marks a bound item; with no SubjectAreaID the label shows its
    /// type as a placeholder.
    /// </summary>
    public Label BuildBenchmarkResultItem(MelveTor.SnB_ReportCardFormFormItem item, int itemIndex)
    {
        Label lbl_Item = LabelItemFormSettings(item, itemIndex);

        if (item.SubjectAreaID != null)
        {

            lbl_Item.Text = item.Term.ToString();
            // The bound branch copies the five benchmark identifiers and the term into attributes.
            // The FormIndex attribute is the item's position in TheForm.FormItems, so a label can
            // be matched back to its array entry.
            lbl_Item.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
            lbl_Item.Attributes.Add("StandardID", item.StandardID.ToString());
            lbl_Item.Attributes.Add("BenchmarkGroupID", item.BenchmarkGroupID.ToString());
            lbl_Item.Attributes.Add("BenchmarkID", item.BenchmarkID.ToString());
            lbl_Item.Attributes.Add("BenchmarkInstanceID", item.BenchmarkInstanceID.ToString());
            lbl_Item.Attributes.Add("ItemTerm", item.Term.ToString());
            // ItemStyle is written as "ResultID" in every bound case. Only the visible text below
            // depends on item.Style.
            lbl_Item.Attributes.Add("ItemStyle", "ResultID");
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            // Item types contain angle brackets, for example "<<Benchmark Result>>", so they are
            // HTML-encoded before going into the attribute.
            lbl_Item.Attributes.Add("ItemType", System.Web.HttpUtility.HtmlEncode(item.type));

            // Any style other than "ResultID" shows the term prefixed with the &#9712; character
            // entity. The entity is written raw into the Label text, so the browser renders it as
            // a symbol.
            if (!item.Style.ToString().Equals("ResultID"))
            {
                lbl_Item.Text = "&#9712;" + item.Term.ToString();
            }
            else
            {
                lbl_Item.Text = item.Term.ToString();
            }
        }
        else
        {

            // An unbound item shows its own type string. Encoding turns "<<Benchmark Result>>"
            // into "&lt;&lt;Benchmark Result&gt;&gt;", so the browser displays the brackets
            // literally instead of reading them as a tag.
            lbl_Item.Text = System.Web.HttpUtility.HtmlEncode(item.type);
            // Empty strings keep the same attribute names on bound and unbound labels, so anything
            // reading them finds every key present.
            lbl_Item.Attributes.Add("SubjectAreaID", "");
            lbl_Item.Attributes.Add("StandardID", "");
            lbl_Item.Attributes.Add("BenchmarkGroupID", "");
            lbl_Item.Attributes.Add("BenchmarkID", "");
            lbl_Item.Attributes.Add("BenchmarkInstanceID", "");
            lbl_Item.Attributes.Add("ItemTerm", "");
            lbl_Item.Attributes.Add("ItemStyle", "");
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            lbl_Item.Attributes.Add("ItemType", System.Web.HttpUtility.HtmlEncode(item.type));
        }

        // BuildBenchmarkColors returns the label it styles, and that return value replaces
        // lbl_Item before it is handed back.
        lbl_Item = BuildBenchmarkColors(lbl_Item, item);

        return lbl_Item;
    }

    /// <summary>
    /// Builds a "&lt;&lt;Benchmark Comment&gt;&gt;" label with the same attribute set as a
    /// benchmark result. The visible text is the term followed by a suffix, so Term "Q2" shows "Q2
    /// Benchmark Comment".
    /// </summary>
    public Label BuildBenchmarkCommentItem(MelveTor.SnB_ReportCardFormFormItem item, int itemIndex)
    {
        Label lbl_Item = LabelItemFormSettings(item, itemIndex);


        if (item.SubjectAreaID != null)
        {

            // Term is concatenated without encoding here. The unbound branch below does encode its
            // placeholder text.
            lbl_Item.Text = item.Term + " Benchmark Comment";
            lbl_Item.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
            lbl_Item.Attributes.Add("StandardID", item.StandardID.ToString());
            lbl_Item.Attributes.Add("BenchmarkGroupID", item.BenchmarkGroupID.ToString());
            lbl_Item.Attributes.Add("BenchmarkID", item.BenchmarkID.ToString());
            lbl_Item.Attributes.Add("BenchmarkInstanceID", item.BenchmarkInstanceID.ToString());
            lbl_Item.Attributes.Add("ItemTerm", item.Term.ToString());
            lbl_Item.Attributes.Add("ItemStyle", "ResultID");
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            lbl_Item.Attributes.Add("ItemType", System.Web.HttpUtility.HtmlEncode(item.type));
        }
        else
        {

            lbl_Item.Text = System.Web.HttpUtility.HtmlEncode(item.type);
            lbl_Item.Attributes.Add("SubjectAreaID", "");
            lbl_Item.Attributes.Add("StandardID", "");
            lbl_Item.Attributes.Add("BenchmarkGroupID", "");
            lbl_Item.Attributes.Add("BenchmarkID", "");
            lbl_Item.Attributes.Add("BenchmarkInstanceID", "");
            lbl_Item.Attributes.Add("ItemTerm", "");
            lbl_Item.Attributes.Add("ItemStyle", "");
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            lbl_Item.Attributes.Add("ItemType", System.Web.HttpUtility.HtmlEncode(item.type));
        }

        lbl_Item = BuildBenchmarkColors(lbl_Item, item);

        return lbl_Item;
    }

    /// <summary>
    /// Builds a "&lt;&lt;Standard&gt;&gt;" label. When the item is bound, the visible text is the
    /// standard's Name, read from the year- and building-specific SB_Standards table chosen by
    /// SqlTableDefinitions.
    /// </summary>
    public Label BuildStandardItem(MelveTor.SnB_ReportCardFormFormItem item, int itemIndex)
    {
        Label lbl_Item = LabelItemFormSettings(item, itemIndex);

        if (item.SubjectAreaID != null)
        {
            string StandardTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
            // The query matches on both SubjectAreaID and ID, so a standard is found only under
            // its own subject area. Both values are escaped with MySqlHelper.EscapeString and
            // placed inside quotes.
            System.Data.DataTable dt_Name = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + StandardTableName + " WHERE SubjectAreaID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(item.SubjectAreaID.ToString()) + "' AND ID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(item.StandardID.ToString()) + "';");

            // When no row matches, the label keeps the text LabelItemFormSettings gave it, and the
            // ID attributes below are still added.
            if (dt_Name.Rows.Count > 0)
            {
                lbl_Item.Text = dt_Name.Rows[0]["Name"].ToString();
            }

            // Standard labels carry fewer attributes than result and comment labels. They have no
            // instance ID, ItemTerm or ItemStyle.
            lbl_Item.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
            lbl_Item.Attributes.Add("StandardID", item.StandardID.ToString());
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            lbl_Item.Attributes.Add("ItemType", System.Web.HttpUtility.HtmlEncode(item.type));
        }
        else
        {
            lbl_Item.Text = System.Web.HttpUtility.HtmlEncode(item.type);
            lbl_Item.Attributes.Add("SubjectAreaID", "");
            lbl_Item.Attributes.Add("StandardID", "");
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            lbl_Item.Attributes.Add("ItemType", System.Web.HttpUtility.HtmlEncode(item.type));
        }

        lbl_Item = BuildStandardColors(lbl_Item, item);

        return lbl_Item;
    }

    /// <summary>
    /// Builds a "&lt;&lt;Standard Result&gt;&gt;" label. It follows the benchmark result builder,
    /// but the identifiers are SubjectAreaID, StandardID and StandardInstanceID, and styling comes
    /// from BuildStandardColors.
    /// </summary>
    public Label BuildStandardResultItem(MelveTor.SnB_ReportCardFormFormItem item, int itemIndex)
    {
        Label lbl_Item = LabelItemFormSettings(item, itemIndex);

        if (item.SubjectAreaID != null)
        {

            lbl_Item.Text = item.Term.ToString();
            lbl_Item.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
            lbl_Item.Attributes.Add("StandardID", item.StandardID.ToString());
            lbl_Item.Attributes.Add("StandardInstanceID", item.StandardInstanceID.ToString());
            lbl_Item.Attributes.Add("ItemTerm", item.Term.ToString());
            lbl_Item.Attributes.Add("ItemStyle", "ResultID");
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            lbl_Item.Attributes.Add("ItemType", System.Web.HttpUtility.HtmlEncode(item.type));

            // As in the benchmark result builder, any Style other than "ResultID" gets the entity
            // prefix before the term.
            if (!item.Style.ToString().Equals("ResultID"))
            {
                lbl_Item.Text = "&#9712;" + item.Term.ToString();
            }
            else
            {
                lbl_Item.Text = item.Term.ToString();
            }
        }
        else
        {

            lbl_Item.Text = System.Web.HttpUtility.HtmlEncode(item.type);
            lbl_Item.Attributes.Add("SubjectAreaID", "");
            lbl_Item.Attributes.Add("StandardID", "");
            lbl_Item.Attributes.Add("StandardInstanceID", "");
            lbl_Item.Attributes.Add("ItemTerm", "");
            lbl_Item.Attributes.Add("ItemStyle", "");
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            lbl_Item.Attributes.Add("ItemType", System.Web.HttpUtility.HtmlEncode(item.type));
        }

        lbl_Item = BuildStandardColors(lbl_Item, item);

        return lbl_Item;
    }

    /// <summary>
    /// Builds a "&lt;&lt;Standard Comment&gt;&gt;" label. A bound item shows its term plus "
    /// Standard Comment", for example "Q1 Standard Comment". An unbound item shows its encoded
    /// type.
    /// </summary>
    public Label BuildStandardCommentItem(MelveTor.SnB_ReportCardFormFormItem item, int itemIndex)
    {
        Label lbl_Item = LabelItemFormSettings(item, itemIndex);

        if (item.SubjectAreaID != null)
        {

            lbl_Item.Text = item.Term + " Standard Comment";
            lbl_Item.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
            lbl_Item.Attributes.Add("StandardID", item.StandardID.ToString());
            lbl_Item.Attributes.Add("StandardInstanceID", item.StandardInstanceID.ToString());
            lbl_Item.Attributes.Add("ItemTerm", item.Term.ToString());
            lbl_Item.Attributes.Add("ItemStyle", "ResultID");
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            lbl_Item.Attributes.Add("ItemType", System.Web.HttpUtility.HtmlEncode(item.type));
        }
        else
        {

            lbl_Item.Text = System.Web.HttpUtility.HtmlEncode(item.type);
            lbl_Item.Attributes.Add("SubjectAreaID", "");
            lbl_Item.Attributes.Add("StandardID", "");
            lbl_Item.Attributes.Add("StandardInstanceID", "");
            lbl_Item.Attributes.Add("ItemTerm", "");
            lbl_Item.Attributes.Add("ItemStyle", "");
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            lbl_Item.Attributes.Add("ItemType", System.Web.HttpUtility.HtmlEncode(item.type));
        }

        lbl_Item = BuildStandardColors(lbl_Item, item);

        return lbl_Item;
    }

    /// <summary>
    /// Builds the label for both "&lt;&lt;Test Name&gt;&gt;" and "&lt;&lt;Test Score&gt;&gt;"
    /// items. The display text and the TestID and TestCategoryNum attributes are read from the
    /// Static_TestCodes table.
    /// </summary>
    public Label BuildTestNameItem(MelveTor.SnB_ReportCardFormFormItem item, int itemIndex)
    {
        Label lbl_Item = LabelItemFormSettings(item, itemIndex);

        string StaticTestTable = "Static_TestCodes";

        // The item counts as bound when TestCategoryNum is set, but the lookup below is keyed on
        // TestID alone.
        if (item.TestCategoryNum != null)
        {
            System.Data.DataTable dt_Name = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TestID, CategoryNumber, TestName, TestGroup FROM " + StaticTestTable + " WHERE TestID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(item.TestID)) + "';");

            if (dt_Name.Rows.Count > 0)
            {
                // Only the exact type "<<Test Name>>" shows TestName. Any other type shows the
                // group with a suffix, so a TestGroup of "Reading" displays "Reading - Score".
                if(item.type.Equals("<<Test Name>>"))
                {
                    lbl_Item.Text = dt_Name.Rows[0]["TestName"].ToString();
                } else
                {
                    lbl_Item.Text = dt_Name.Rows[0]["TestGroup"].ToString() + " - Score";
                }
                
                // These attributes come from the database row, not from the item, so the label
                // carries the stored category for that TestID.
                lbl_Item.Attributes.Add("TestID", dt_Name.Rows[0]["TestID"].ToString());
                lbl_Item.Attributes.Add("TestCategoryNum", dt_Name.Rows[0]["CategoryNumber"].ToString());
            }
            else
            {
                // Empty attributes are written both when no row matches and when the item is
                // unbound, so every test label has both keys.
                lbl_Item.Attributes.Add("TestID", "");
                lbl_Item.Attributes.Add("TestCategoryNum", "");
            }
        }
        else
        {
            lbl_Item.Attributes.Add("TestID", "");
            lbl_Item.Attributes.Add("TestCategoryNum", "");
        }

        // Test labels use the course colour helper; no test-specific one is used.
        lbl_Item = BuildCourseColors(lbl_Item, item);

        return lbl_Item;
    }

    /// <summary>
    /// Builds a "&lt;&lt;Course Name&gt;&gt;" label. The visible name comes only from the first
    /// entry of CourseNums, while the CourseNum attribute lists all of them.
    /// </summary>
    public Label BuildCourseNameItem(MelveTor.SnB_ReportCardFormFormItem item, int itemIndex)
    {
        Label lbl_Item = LabelItemFormSettings(item, itemIndex);
        string CourseTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        if (item.CourseNums != null)
        {
            // The Courses table name is year- and building-specific. The column is quoted with
            // MySQL backticks and the value is escaped before being placed in quotes.
            System.Data.DataTable dt_Name = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.CourseName FROM " + CourseTableName + " c WHERE `CourseNum` = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(item.CourseNums[0])) + "';");
            if (dt_Name.Rows.Count > 0)
            {
                lbl_Item.Text = dt_Name.Rows[0]["CourseName"].ToString();
            }

            // Course numbers are joined with commas and no spaces, so ["101","205"] becomes
            // "101,205".
            string CourseNums = string.Join(",", item.CourseNums.ToArray());
            lbl_Item.Attributes.Add("CourseNum", CourseNums.ToString());
        }
        else
        {
            lbl_Item.Attributes.Add("CourseNum", "");
        }

        lbl_Item = BuildCourseColors(lbl_Item, item);

        return lbl_Item;
    }

    /// <summary>
    /// Builds an "&lt;&lt;Attendance&gt;&gt;" label. AbsenceChoice decides bound or unbound. No
    /// colour helper runs, so styling is whatever LabelItemFormSettings applied.
    /// </summary>
    public Label BuildAttendanceItem(MelveTor.SnB_ReportCardFormFormItem item, int itemIndex)
    {
        Label lbl_Item = LabelItemFormSettings(item, itemIndex);

        if (item.AbsenceChoice != null)
        {
            // The term is shown unencoded as the label text.
            lbl_Item.Text = item.Term;

            lbl_Item.Attributes.Add("AbsenceChoice", item.AbsenceChoice.ToString());
            lbl_Item.Attributes.Add("ExcusedChoice", item.ExcusedChoice.ToString());
            lbl_Item.Attributes.Add("ItemTerm", item.Term.ToString());
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            lbl_Item.Attributes.Add("ItemType", System.Web.HttpUtility.HtmlEncode(item.type));
        }
        else
        {
            lbl_Item.Text = System.Web.HttpUtility.HtmlEncode(item.type);
            lbl_Item.Attributes.Add("AbsenceChoice", "");
            lbl_Item.Attributes.Add("ExcusedChoice", "");
            lbl_Item.Attributes.Add("ItemTerm", "");
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            lbl_Item.Attributes.Add("ItemType", System.Web.HttpUtility.HtmlEncode(item.type));
        }

        return lbl_Item;
    }

    /// <summary>
    /// Adds one control per entry of TheForm.FormItems to droptarget, in array order. The loop
    /// index i becomes each control's FormIndex, so the order of FormItems fixes the index
    /// attributes. A null FormItems adds nothing.
    /// </summary>
    protected void LoadFormItems(MelveTor.SnB_ReportCardForm TheForm)
    {
        
        string BenchmarkTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string StandardTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");

        if (TheForm.FormItems != null)
        {
            for (int i = 0; i < TheForm.FormItems.Length; i++)
            {
                MelveTor.SnB_ReportCardFormFormItem FormItem = TheForm.FormItems[i];
                System.Web.UI.WebControls.Panel pnl_Border = new System.Web.UI.WebControls.Panel();
                pnl_Border.ID = "FormIndex_" + i.ToString();
                pnl_Border.Style.Add("BorderColor", "Black");
                pnl_Border.Style.Add("BorderWidth", "1px");
                pnl_Border.Style.Add("runat", "server");
                pnl_Border.Style.Add("position", "absolute");
                pnl_Border.Style.Add("left", FormItem.left.ToString() + "px");
                pnl_Border.Style.Add("top", FormItem.top.ToString() + "px");

                pnl_Border.CssClass = "draggable-item";


                // Dispatch uses exact, case-sensitive string.Equals on item.type. A type that
                // matches no branch falls through to the plain LabelItemFormSettings label at the
                // end.
                if (FormItem.type.Equals("Text"))
                {
                    droptarget.Controls.Add(BuildTextItem(FormItem, i));

                }
                else if (FormItem.type.Equals("Line"))
                {
                    droptarget.Controls.Add(BuildLineItem(FormItem, i));

                }
                else if (FormItem.type.Equals("Rectangle"))
                {
                    droptarget.Controls.Add(BuildRectangleItem(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Image>>"))
                {
                    droptarget.Controls.Add(BuildImageItem(FormItem, i));

                }
                else if (FormItem.type.Equals("<<School Year>>"))
                {
                    // Placeholder fields such as school year, student ID, name and grade need no
                    // lookup. They get the base label with no extra attributes or colour helper.
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Student Photo>>"))
                {
                    droptarget.Controls.Add(BuildImageItem(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Student ID>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Name (L,F)>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Name (L,FM)>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Grade>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Sex>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Locker>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Bus #>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Birth Date>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Soc Sec #>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<ID #>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<State ID>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Building #>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Resident Dist>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Advisor>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Height>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Weight>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Advisor Email>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Benchmark>>"))
                {
                    // Benchmark, standard, attendance and course-name items go through the
                    // dedicated builders above, which add ID attributes and run lookups.
                    droptarget.Controls.Add(BuildBenchmarkItem(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Benchmark Result>>"))
                {
                    droptarget.Controls.Add(BuildBenchmarkResultItem(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Benchmark Comment>>"))
                {
                    droptarget.Controls.Add(BuildBenchmarkCommentItem(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Standard>>"))
                {
                    droptarget.Controls.Add(BuildStandardItem(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Standard Result>>"))
                {
                    droptarget.Controls.Add(BuildStandardResultItem(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Standard Comment>>"))
                {
                    droptarget.Controls.Add(BuildStandardCommentItem(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Attendance>>"))
                {
                    droptarget.Controls.Add(BuildAttendanceItem(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Course Name>>"))
                {
                    droptarget.Controls.Add(BuildCourseNameItem(FormItem, i));

                }
                else if (FormItem.type.Equals("<<Course Grade>>"))
                {
                    // Course grade labels are built inline. A set Term is shown as the text and
                    // stored in ItemTerm. With no Term, ItemTerm is "Any" and the text is the
                    // encoded "<<Course Grade>>" placeholder.
                    Label lbl_Item = LabelItemFormSettings(FormItem, i);

                    string Term = "Any";
                    if (FormItem.Term != null)
                    {
                        Term = FormItem.Term.ToString();
                        lbl_Item.Text = Term;
                    }
                    else
                    {
                        lbl_Item.Text = System.Web.HttpUtility.HtmlEncode("<<Course Grade>>");
                    }
                    lbl_Item.Attributes.Add("ItemTerm", Term);

                    // A null CourseNums gives an empty CourseNum attribute rather than no
                    // attribute; otherwise the numbers are comma-joined as in BuildCourseNameItem.
                    string CourseNums = "";
                    if (FormItem.CourseNums != null)
                    {
                        CourseNums = string.Join(",", FormItem.CourseNums.ToArray());
                    }
                    lbl_Item.Attributes.Add("CourseNum", CourseNums.ToString());

                    lbl_Item = BuildCourseColors(lbl_Item, FormItem);

                    droptarget.Controls.Add(lbl_Item);
                }
                else if (FormItem.type.Equals("<<Course Teacher>>"))
                {
                    // Course teacher labels keep the text from LabelItemFormSettings and only gain
                    // the CourseNum attribute and course colours.
                    Label lbl_Item = LabelItemFormSettings(FormItem, i);

                    string CourseNums = "";
                    if (FormItem.CourseNums != null)
                    {
                        CourseNums = string.Join(",", FormItem.CourseNums.ToArray());
                    }
                    lbl_Item.Attributes.Add("CourseNum", CourseNums.ToString());

                    lbl_Item = BuildCourseColors(lbl_Item, FormItem);

                    droptarget.Controls.Add(lbl_Item);
                }
                else if (FormItem.type.Equals("<<Course Comment>>"))
                {
                    // Course comment labels follow the course grade pattern, but a set Term
                    // displays as Term plus " Course Comment". ItemTerm still defaults to "Any".
                    Label lbl_Item = LabelItemFormSettings(FormItem, i);

                    string Term = "Any";
                    if (FormItem.Term != null)
                    {
                        Term = FormItem.Term.ToString();
                        lbl_Item.Text = FormItem.Term + " Course Comment";
                    }
                    else
                    {
                        lbl_Item.Text = System.Web.HttpUtility.HtmlEncode("<<Course Comment>>");
                    }
                    lbl_Item.Attributes.Add("ItemTerm", Term);

                    string CourseNums = "";
                    if (FormItem.CourseNums != null)
                    {
                        CourseNums = string.Join(",", FormItem.CourseNums.ToArray());
                    }
                    lbl_Item.Attributes.Add("CourseNum", CourseNums.ToString());

                    lbl_Item = BuildCourseColors(lbl_Item, FormItem);

                    droptarget.Controls.Add(lbl_Item);
                }
                else if (FormItem.type.Equals("<<Test Name>>"))
                {
                    // Test name items are built by BuildTestNameItem, whose "<<Test Name>>" branch
                    // shows the TestName column.
                    droptarget.Controls.Add(BuildTestNameItem(FormItem, i));
                }
                else if (FormItem.type.Equals("<<Test Score>>"))
                {
                    Label lbl_Item = new Label();
                    // The score label comes from BuildTestNameItem's non-"<<Test Name>>" branch,
                    // which shows the test group followed by " - Score".
                    droptarget.Controls.Add(BuildTestNameItem(FormItem, i));

                    if (FormItem.TestID != null)
                    {
                        lbl_Item.Text = lbl_Item.Text;

                    }
                    else
                    {
                        lbl_Item.Text = System.Web.HttpUtility.HtmlEncode("<<Test Score>>");
                        lbl_Item.Attributes.Add("TestID", "");
                        lbl_Item.Attributes.Add("TestCategoryNum", "");
                    }
                    droptarget.Controls.Add(lbl_Item);
                }

                else
                {
                    // Unrecognised types still get a positioned base label, so no stored item is
                    // dropped from the canvas.
                    droptarget.Controls.Add(LabelItemFormSettings(FormItem, i));

                }
            }
        }
    }

    /// <summary>
    /// Sizes and classes the droptarget canvas from FormSize and PageOrientation, syncs the size
    /// and orientation controls, and then draws the mailing label if the form still has one.
    /// </summary>
    protected void LoadPageSettings(MelveTor.SnB_ReportCardForm TheForm)
    {
        // The checkbox is made visible first so each call recomputes it; only a landscape branch
        // below hides it again.
        chk_IncludeMailing.Visible = true;

        if (TheForm.FormSize != null)
        {
            if (TheForm.FormSize.Equals("Letter"))
            {
                if (TheForm.PageOrientation != null)
                {
                    rbl_Orientation.SelectedValue = TheForm.PageOrientation;
                    rlb_FormSize.SelectedValue = TheForm.FormSize;

                    if (TheForm.PageOrientation.Equals("Landscape"))
                    {
                        droptarget.Attributes.Remove("class");
                        droptarget.Attributes.Add("class", "droptargetLetterLandscape");
                        // Each dimension is a base figure times km plus 1.5. Landscape letter
                        // swaps the portrait numbers, giving a height from 612 and a width from
                        // 792.
                        droptarget.Style.Add("Height", ((612) * km + 1.5).ToString() + "px");
                        droptarget.Style.Add("width", ((792) * km + 1.5).ToString() + "px");
                        // Landscape forms drop their mailing label on the form object itself, so
                        // the MailingLabel block further down is skipped on this call.
                        TheForm.MailingLabel = null;
                        chk_IncludeMailing.Visible = false;
                    }
                    else
                    {
                        droptarget.Attributes.Remove("class");
                        droptarget.Attributes.Add("class", "droptargetLetter");
                        droptarget.Style.Add("Height", ((792) * km + 1.5).ToString() + "px");
                        droptarget.Style.Add("width", ((612) * km + 1.5).ToString() + "px");
                    }
                }
                else
                {
                    // A Letter form with no orientation gets portrait sizing, but the orientation
                    // and size controls are left unchanged.
                    droptarget.Attributes.Remove("class");
                    droptarget.Attributes.Add("class", "droptargetLetter");
                    droptarget.Style.Add("Height", ((792) * km + 1.5).ToString() + "px");
                    droptarget.Style.Add("width", ((612) * km + 1.5).ToString() + "px");
                }

            }
            else if (TheForm.FormSize.Equals("Legal"))
            {
                if (TheForm.PageOrientation != null)
                {
                    rbl_Orientation.SelectedValue = TheForm.PageOrientation;
                    rlb_FormSize.SelectedValue = TheForm.FormSize;

                    if (TheForm.PageOrientation.Equals("Landscape"))
                    {
                        droptarget.Attributes.Remove("class");
                        droptarget.Attributes.Add("class", "droptargetLegalLandscape");
                        // Landscape legal uses a height from 612 and a width from 1008. Portrait
                        // legal swaps them.
                        droptarget.Style.Add("Height", ((612) * km + 1.5).ToString() + "px");
                        droptarget.Style.Add("width", ((1008) * km + 1.5).ToString() + "px");
                        TheForm.MailingLabel = null;
                        chk_IncludeMailing.Visible = false;
                    }
                    else
                    {
                        droptarget.Attributes.Remove("class");
                        droptarget.Attributes.Add("class", "droptargetLegal");
                        droptarget.Style.Add("Height", ((1008) * km + 1.5).ToString() + "px");
                        droptarget.Style.Add("width", ((612) * km + 1.5).ToString() + "px");
                    }
                }
                else
                {
                    droptarget.Attributes.Remove("class");
                    droptarget.Attributes.Add("class", "droptargetLegal");
                    droptarget.Style.Add("Height", ((1008) * km + 1.5).ToString() + "px");
                    droptarget.Style.Add("width", ((612) * km + 1.5).ToString() + "px");
                }
            }
            else
            {
                // A FormSize other than "Letter" or "Legal" falls back to portrait letter sizing
                // without touching the controls.
                droptarget.Attributes.Remove("class");
                droptarget.Attributes.Add("class", "droptargetLetter");
                droptarget.Style.Add("Height", ((792) * km + 1.5).ToString() + "px");
                droptarget.Style.Add("width", ((612) * km + 1.5).ToString() + "px");
            }
        }
        else
        {

            // With no FormSize, the defaults are selected in the controls first and then copied
            // back into TheForm, so the form object and controls agree on Letter and Portrait.
            rbl_Orientation.SelectedValue = "Portrait";
            rlb_FormSize.SelectedValue = "Letter";

            droptarget.Attributes.Remove("class");
            droptarget.Attributes.Add("class", "droptargetLetter");
            droptarget.Style.Add("Height", ((792) * km + 1.5).ToString() + "px");
            droptarget.Style.Add("width", ((612) * km + 1.5).ToString() + "px");
            TheForm.FormSize = rlb_FormSize.SelectedValue.ToString();
            TheForm.PageOrientation = rbl_Orientation.SelectedValue.ToString();
            
        }

        // The mailing label is drawn as an absolutely positioned label with the fixed ID
        // "FormIndex_Mailing", kept apart from the FormIndex_i items.
        if (TheForm.MailingLabel != null)
        {
            chk_IncludeMailing.Checked = true;
            Label lbl_Item = new Label();

            //Font
            lbl_Item.Font.Name = "'" + MelveTor.FormsSettings.Determine_Font(TheForm.MailingLabel.fontFamily) + "'";
            // Size and position values are stored as strings and parsed with Convert.ToInt16
            // before scaling by km, so fontPtSize "9" becomes 9 * km px. A non-numeric or
            // out-of-range value makes Convert.ToInt16 throw.
            lbl_Item.Style.Add("font-size", (Convert.ToInt16(TheForm.MailingLabel.fontPtSize) * km) + "px");

            //preserve space for formatting:
            lbl_Item.Style.Add("overflow", "hidden");
            lbl_Item.Style.Add("letter-spacing", "0px");
            lbl_Item.Style.Add("z-index", "2");

            //Style
            lbl_Item.Font.Bold = "Y".Equals(TheForm.MailingLabel.fontStyleBold, StringComparison.OrdinalIgnoreCase);
            lbl_Item.Font.Italic = "Y".Equals(TheForm.MailingLabel.fontStyleItalic, StringComparison.OrdinalIgnoreCase);
            lbl_Item.Font.Underline = "Y".Equals(TheForm.MailingLabel.fontStyleUnderline, StringComparison.OrdinalIgnoreCase);
            lbl_Item.ForeColor = System.Drawing.Color.Black;

            // Unlike the font flags, frame must be exactly "Y". An inset box-shadow draws the
            // one-pixel frame inside the box, so the label's size is unchanged.
            if ("Y".Equals(TheForm.MailingLabel.frame))
            {
                lbl_Item.Attributes.Add("HasBorder", "1");
                lbl_Item.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
                lbl_Item.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
                lbl_Item.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
            }
            else
            {
                lbl_Item.Attributes.Add("HasBorder", "0");
            }

            lbl_Item.Style.Add("padding", "0px");
            lbl_Item.Style.Add("vertical-align", "text-bottom");
            lbl_Item.Style.Add("runat", "server");
            lbl_Item.Style.Add("position", "absolute");

            // Left, top, height and width are all scaled by km in the same way as the font size.
            lbl_Item.Style.Add("left", (Convert.ToInt16(TheForm.MailingLabel.left) * km) + "px");
            lbl_Item.Style.Add("top", (Convert.ToInt16(TheForm.MailingLabel.top) * km) + "px");
            lbl_Item.Style.Add("height", (Convert.ToInt16(TheForm.MailingLabel.height) * km) + "px");
            lbl_Item.Style.Add("Width", (Convert.ToInt16(TheForm.MailingLabel.width) * km) + "px");

            lbl_Item.ID = "FormIndex_Mailing";
            // The stored type, "Mailing Label" when set by the checkbox handler, is encoded and
            // used as both the text and the ItemType attribute.
            lbl_Item.Text = System.Web.HttpUtility.HtmlEncode(TheForm.MailingLabel.type);
            lbl_Item.Attributes.Add("ItemType", System.Web.HttpUtility.HtmlEncode(TheForm.MailingLabel.type));

            droptarget.Controls.Add(lbl_Item);
        }
        else
        {
            chk_IncludeMailing.Checked = false;
        }

        // Both regions are updated after the canvas and settings controls change, so the new size,
        // class and mailing label are sent back in the same postback.
        update_formsettings.Update();
        update_panel_DropArea.Update();

    }


    /// <summary>
    /// Adds or removes the mailing label on the session form when the checkbox changes. The object
    /// in Session["CurrentForm"] is changed in place, and the serialized result is then passed to
    /// UpDateForm.
    /// </summary>
    protected void chk_IncludeMailing_CheckedChanged(object sender, EventArgs e)
    {
        MelveTor.SnB_ReportCardForm session_Form = (MelveTor.SnB_ReportCardForm)Session["CurrentForm"];

        if (chk_IncludeMailing.Checked)
        {
            // A fresh MailingLabelFormItem is created before the size is checked. When FormSize is
            // null, or Letter has no orientation, it stays with unset fields.
            session_Form.MailingLabel = new MelveTor.MailingLabelFormItem();
            
            if (session_Form.FormSize != null)
            {
                if (session_Form.FormSize.Equals("Letter"))
                {
                    if (session_Form.PageOrientation != null)
                    {
                        // Landscape pages cannot hold the label, so it is cleared and the checkbox
                        // hidden even though it was just checked.
                        if (session_Form.PageOrientation.Equals("Landscape"))
                        {
                            session_Form.MailingLabel = null;
                            chk_IncludeMailing.Visible = false;
                        }
                        else
                        {
                            // Portrait defaults are 9pt Arial, left-aligned, no frame and no
                            // styling, at left 90 and top 723 with size 180 by 51. These strings
                            // are parsed later by LoadPageSettings.
                            session_Form.MailingLabel.type = "Mailing Label";
                            session_Form.MailingLabel.fontFamily = "Arial";
                            session_Form.MailingLabel.fontPtSize = "9";
                            session_Form.MailingLabel.frame = "N";
                            session_Form.MailingLabel.fontAlignment = "left";
                            session_Form.MailingLabel.fontStyleBold = "N";
                            session_Form.MailingLabel.fontStyleItalic = "N";
                            session_Form.MailingLabel.fontStyleUnderline = "N";
                            session_Form.MailingLabel.left = "90";
                            session_Form.MailingLabel.top = "723";
                            session_Form.MailingLabel.width = "180";
                            session_Form.MailingLabel.height = "51";
                        }
                    }
                }
                else
                {
                    if (session_Form.PageOrientation.Equals("Landscape"))
                    {
                        session_Form.MailingLabel = null;
                        chk_IncludeMailing.Visible = false;
                    }
                    else
                    {
                        // Non-letter sizes, such as Legal, get the same portrait defaults as
                        // Letter.
                        session_Form.MailingLabel.type = "Mailing Label";
                        session_Form.MailingLabel.fontFamily = "Arial";
                        session_Form.MailingLabel.fontPtSize = "9";
                        session_Form.MailingLabel.frame = "N";
                        session_Form.MailingLabel.fontAlignment = "left";
                        session_Form.MailingLabel.fontStyleBold = "N";
                        session_Form.MailingLabel.fontStyleItalic = "N";
                        session_Form.MailingLabel.fontStyleUnderline = "N";
                        session_Form.MailingLabel.left = "90";
                        session_Form.MailingLabel.top = "723";
                        session_Form.MailingLabel.width = "180";
                        session_Form.MailingLabel.height = "51";
                    }
                }
            }

        }
        else
        {
            // Unchecking removes the label from the form entirely rather than hiding it.
            session_Form.MailingLabel = null;
        }

        // After serializing, encoded <br> and <br/> markers become encoded CR LF references. For
        // example, "a&lt;br&gt;b" becomes "a&#x0D;&#x0A;b". The third replace turns double-encoded
        // "&amp;#x0D;&amp;#x0A;" back into "&#x0D;&#x0A;". Its output is not re-matched by the
        // first two replaces.
        string obj_string = RESTAPI_Common.XMLSerializeClassToXML<MelveTor.SnB_ReportCardForm>(session_Form); //serialize
        obj_string = obj_string.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        obj_string = obj_string.Replace("&lt;br/&gt;", "&#x0D;&#x0A;");
        obj_string = obj_string.Replace("&amp;#x0D;&amp;#x0A;", "&#x0D;&#x0A;");
        UpDateForm(obj_string);
    }

    /// <summary>
    /// Stores the chosen orientation on the session form. Switching to Landscape also clears the
    /// mailing label, and then the form is re-serialized and passed to UpDateForm.
    /// </summary>
    protected void rbl_Orientation_SelectedIndexChanged(object sender, EventArgs e)
    {
        MelveTor.SnB_ReportCardForm session_Form = (MelveTor.SnB_ReportCardForm)Session["CurrentForm"];
        session_Form.PageOrientation = rbl_Orientation.SelectedValue.ToString();

        if (session_Form.PageOrientation.Equals("Landscape"))
        {
            session_Form.MailingLabel = null;
            // The checkbox is hidden with a display style rather than Visible. A control with
            // Visible false is not rendered at all, while a display style still renders it and the
            // portrait branch can show it again.
            chk_IncludeMailing.Style.Add("display", "none");
        }
        else
        {
            chk_IncludeMailing.Style.Add("display", "inline-block");
        }

        string obj_string = RESTAPI_Common.XMLSerializeClassToXML<MelveTor.SnB_ReportCardForm>(session_Form); //serialize
        obj_string = obj_string.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        obj_string = obj_string.Replace("&lt;br/&gt;", "&#x0D;&#x0A;");
        obj_string = obj_string.Replace("&amp;#x0D;&amp;#x0A;", "&#x0D;&#x0A;");
        UpDateForm(obj_string);
    }

    /// <summary>
    /// Only FormSize changes here. Orientation and any mailing label stay as they are until
    /// LoadPageSettings or the other handlers act on them.
    /// </summary>
    protected void rlb_FormSize_SelectedIndexChanged(object sender, EventArgs e)
    {
        MelveTor.SnB_ReportCardForm session_Form = (MelveTor.SnB_ReportCardForm)Session["CurrentForm"];
        session_Form.FormSize = rlb_FormSize.SelectedValue.ToString();

        // Serialization and the line-break rewrites repeat the checkbox handler's steps, so all
        // three handlers pass UpDateForm the same form of XML.
        string obj_string = RESTAPI_Common.XMLSerializeClassToXML<MelveTor.SnB_ReportCardForm>(session_Form); //serialize
        obj_string = obj_string.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        obj_string = obj_string.Replace("&lt;br/&gt;", "&#x0D;&#x0A;");
        obj_string = obj_string.Replace("&amp;#x0D;&amp;#x0A;", "&#x0D;&#x0A;");
        UpDateForm(obj_string);
    }

    /// <summary>
    /// Gives each Telerik drop-down font entry a CSS class made from its value with spaces
    /// replaced, so "Times New Roman" gets the class "Times_New_Roman".
    /// </summary>
    protected void ddl_font_DataBound(object sender, EventArgs e)
    {
        foreach (DropDownListItem item in ddl_font.Items)
        {
            item.CssClass = item.Value.Replace(" ", "_");
        }
    }

    /// <summary>
    /// Each font-size entry gets a class of "Font" plus its text, so an entry "12" gets "Font12".
    /// </summary>
    protected void ddl_FontSize_DataBound(object sender, EventArgs e)
    {
        foreach (DropDownListItem item in ddl_FontSize.Items)
        {
            item.CssClass = "Font" + item.Text;
        }
    }
}
