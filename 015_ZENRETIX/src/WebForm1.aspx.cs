/*
 * Backs a designer page for report card forms: the form being edited lives as a
 * MelveTor.ReportCardForm in Session["CurrentForm"], and the postback handlers and editing page
 * methods read that object, change it and pass it on. The mailing label, orientation and size
 * handlers change the form in place, serialize it to XML, rewrite escaped line-break markup and
 * hand the text to UpDateForm. The static page methods, callable from client script with session
 * access, delete form or class items or save benchmark, standard and attendance settings, then
 * store the form back in the session and call InsertUndo; the save methods also return the rebuilt
 * item as rendered HTML. Other page methods pass their work to DeleteItem, AddFormItem and
 * SaveItemAttr, or fill lookup lists from SQL tables whose names GetYearAndBuildingNumTablename
 * picks, with query text that switches on the session's school year.
 */
using System.Linq;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class Design_Report_Card_Forms : System.Web.UI.Page {

    //=======================================================================================================================
    //=======================================================================================================================
    //======================== HANDLERS =====================================================================================
    //=======================================================================================================================
    //=======================================================================================================================

    protected void chk_IncludeMailing_CheckedChanged(object sender, System.EventArgs e)
    {
        // Requires Session["CurrentForm"] to hold a ReportCardForm. The object is changed in
        // place, and unlike the page methods below, this handler does not assign it back to the
        // session.
        MelveTor.ReportCardForm theForm = (MelveTor.ReportCardForm)Session["CurrentForm"];
        // Checking the box always builds a fresh MailingLabelFormItem, so any earlier label
        // settings are replaced, not kept.
        if (chk_IncludeMailing.Checked)
        {
            theForm.MailingLabel = new MelveTor.MailingLabelFormItem();
            // With no FormSize, the new label keeps whatever defaults MailingLabelFormItem gives
            // it, since none of the branches below run.
            if (theForm.FormSize != null)
            {
                // Letter and every other size take the same position and font defaults; only the
                // Letter branch also sets type to "Mailing Label", and only it checks
                // PageOrientation for null first.
                if (theForm.FormSize.Equals("Letter"))
                {
                    // A Letter form with no orientation yet keeps the new label with its default
                    // fields.
                    if (theForm.PageOrientation != null)
                    {
                        if (theForm.PageOrientation.Equals("Landscape"))
                        {
                            // Landscape drops the label again and sets Visible to false, which
                            // stops the checkbox from rendering at all; the orientation handler
                            // instead hides it with CSS, so it stays in the page.
                            theForm.MailingLabel = null;
                            chk_IncludeMailing.Visible = false;
                        }
                        else
                        {
                            // All label fields are strings. The box sits at left 90, top 723 and
                            // is 180 wide by 51 high, in whatever units the form layout uses; "N"
                            // marks frame and each font style as off.
                            theForm.MailingLabel.type = "Mailing Label";
                            theForm.MailingLabel.fontFamily = "Arial";
                            theForm.MailingLabel.fontPtSize = "9";
                            theForm.MailingLabel.frame = "N";
                            theForm.MailingLabel.fontAlignment = "left";
                            theForm.MailingLabel.fontStyleBold = "N";
                            theForm.MailingLabel.fontStyleItalic = "N";
                            theForm.MailingLabel.fontStyleUnderline = "N";
                            theForm.MailingLabel.left = "90";
                            theForm.MailingLabel.top = "723";
                            theForm.MailingLabel.width = "180";
                            theForm.MailingLabel.height = "51";
                        }
                    }
                }
                else
                {
                    if (theForm.PageOrientation.Equals("Landscape"))
                    {
                        theForm.MailingLabel = null;
                        chk_IncludeMailing.Visible = false;
                    }
                    else
                    {
                        theForm.MailingLabel.fontFamily = "Arial";
                        theForm.MailingLabel.fontPtSize = "9";
                        theForm.MailingLabel.frame = "N";
                        theForm.MailingLabel.fontAlignment = "left";
                        theForm.MailingLabel.fontStyleBold = "N";
                        theForm.MailingLabel.fontStyleItalic = "N";
                        theForm.MailingLabel.fontStyleUnderline = "N";
                        theForm.MailingLabel.left = "90";
                        theForm.MailingLabel.top = "723";
                        theForm.MailingLabel.width = "180";
                        theForm.MailingLabel.height = "51";
                    }
                }
            }
        }
        else
        {
            // Unchecking removes the label outright; checking again rebuilds it from the defaults
            // above.
            theForm.MailingLabel = null;
        }

        //Save item
        string cleanedxml = RESTAPI_Common.XMLSerializeClassToXML<MelveTor.ReportCardForm>(theForm);
        // The serializer escapes markup, so a <br> typed into item text would be stored as
        // "&lt;br&gt;". These replacements turn both <br> spellings, and CR/LF entities that were
        // escaped twice, into one stored CR/LF entity. The same three steps are repeated in every
        // save handler.
        cleanedxml = cleanedxml.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        cleanedxml = cleanedxml.Replace("&lt;br/&gt;", "&#x0D;&#x0A;");
        cleanedxml = cleanedxml.Replace("&amp;#x0D;&amp;#x0A;", "&#x0D;&#x0A;");
        // UpDateForm receives the cleaned XML text, not theForm, so the replacements must finish
        // before this call.
        UpDateForm(cleanedxml);
    }

    /// <summary>
    /// Stores the chosen orientation and keeps the mailing label option in step with it, then saves
    /// the form the same way as the checkbox handler.
    /// </summary>
    protected void rbl_Orientation_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        MelveTor.ReportCardForm theForm = (MelveTor.ReportCardForm)Session["CurrentForm"];
        theForm.PageOrientation = rbl_Orientation.SelectedValue.ToString();
        // Landscape clears the label and hides the checkbox with display:none, leaving
        // chk_IncludeMailing.Checked as it was.
        if (theForm.PageOrientation.Equals("Landscape"))
        {
            theForm.MailingLabel = null;
            chk_IncludeMailing.Style.Add("display", "none");
        }
        else
        {
            // Any other value shows the checkbox again but does not recreate the label; it only
            // comes back through chk_IncludeMailing_CheckedChanged.
            chk_IncludeMailing.Style.Add("display", "inline-block");
        }

        //Save item
        string cleanedxml = RESTAPI_Common.XMLSerializeClassToXML<MelveTor.ReportCardForm>(theForm);
        cleanedxml = cleanedxml.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        cleanedxml = cleanedxml.Replace("&lt;br/&gt;", "&#x0D;&#x0A;");
        cleanedxml = cleanedxml.Replace("&amp;#x0D;&amp;#x0A;", "&#x0D;&#x0A;");
        UpDateForm(cleanedxml);
    }

    /// <summary>
    /// Records the new size only. An existing mailing label keeps the values it was built with,
    /// even though the checkbox handler picks them by size.
    /// </summary>
    protected void rlb_FormSize_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        MelveTor.ReportCardForm theForm = (MelveTor.ReportCardForm)Session["CurrentForm"];
        theForm.FormSize = rlb_FormSize.SelectedValue.ToString();

        //Save item
        string cleanedxml = RESTAPI_Common.XMLSerializeClassToXML<MelveTor.ReportCardForm>(theForm);
        cleanedxml = cleanedxml.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        cleanedxml = cleanedxml.Replace("&lt;br/&gt;", "&#x0D;&#x0A;");
        cleanedxml = cleanedxml.Replace("&amp;#x0D;&amp;#x0A;", "&#x0D;&#x0A;");
        UpDateForm(cleanedxml);
    }

    /// <summary>
    /// Gives each font entry a CSS class made from its value with spaces turned into underscores,
    /// so "Times New Roman" becomes the class "Times_New_Roman" and each entry can be styled per
    /// font.
    /// </summary>
    protected void ddl_font_DataBound(object sender, System.EventArgs e)
    {
        foreach (DropDownListItem item in ddl_font.Items)
        {
            item.CssClass = item.Value.Replace(" ", "_");
        }
    }

    /// <summary>
    /// Builds each entry's CSS class from its text: an entry shown as "12" gets the class "Font12".
    /// </summary>
    protected void ddl_FontSize_DataBound(object sender, System.EventArgs e)
    {
        foreach (DropDownListItem item in ddl_FontSize.Items)
        {
            item.CssClass = "Font" + item.Text;
        }
    }

    //=======================================================================================================================
    //=======================================================================================================================
    //======================== SERVER SIDE ==================================================================================
    //=======================================================================================================================
    //=======================================================================================================================

    private static string SqlEscape(string value)
    {
        // Null becomes an empty string; any other value goes through MySqlHelper.EscapeString,
        // which escapes quotes and backslashes, because every query below places these values
        // inside single-quoted literals. Table names are joined into the queries without this
        // step.
        return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
    }

    /// <summary>
    /// Passes the work to DeleteItem.DeleteFormItem. Convert.ToInt16 turns a null FormIndex into 0
    /// and throws on text that is not a number or is outside -32768 to 32767; the other two
    /// arguments stay strings.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<DeleteItem> DeleteFormItem(string FormIndex, string ClassItemIndex, string ItemID)
    {
        DeleteItem objjsn = new DeleteItem();
        return objjsn.DeleteFormItem(System.Convert.ToInt16(FormIndex), ClassItemIndex, ItemID);
    }

    /// <summary>
    /// FormIndex and ClassItemIndex are parallel comma lists, with pair i naming one deletion: a
    /// negative class index removes the whole form item, and any other index removes that class
    /// item, unless its type is "BOX", in which case the whole form item goes. ClassItemIndex needs
    /// at least as many entries as FormIndex; extra ones are ignored.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<DeleteItem> DeleteFormItems(string FormIndex, string ClassItemIndex)
    {
        MelveTor.ReportCardForm theForm = (MelveTor.ReportCardForm)System.Web.HttpContext.Current.Session["CurrentForm"];
        // Copies the form items into a List so RemoveAt can be used; the result replaces the
        // form's array only after all removals.
        var originalFormItems = theForm.FormItems.Cast<MelveTor.ReportCardFormFormItem>().ToList();

        System.Collections.Generic.List<DeleteItems> formObjects = new System.Collections.Generic.List<DeleteItems>();
        // int.Parse throws on an empty part, so a trailing comma such as "1,2," fails the whole
        // call before anything is removed.
        int[] formNums = FormIndex.Split(',').Select(int.Parse).ToArray();
        string[] classNums = ClassItemIndex.Split(',').ToArray();

        for (int i = 0; i < formNums.Length; i++)
        {
            formObjects.Add(new DeleteItems { FormIndex = System.Convert.ToInt16(formNums[i]), ClassItemIndex = System.Convert.ToInt16(classNums[i]) });
        }

        // Removing from the highest form index, and within a form from the highest class index,
        // keeps lower indexes valid while earlier removals shift the lists. Example: FormIndex
        // "1,3,1" with ClassItemIndex "0,-1,2" runs (3,-1), then (1,2), then (1,0).
        foreach (var kvp in formObjects.OrderByDescending(kvp => kvp.FormIndex).ThenByDescending(kvp => kvp.ClassItemIndex).ToArray())
        {
            if (kvp.ClassItemIndex < 0)
            {
                // This removal sits outside the try, so an out-of-range form index here ends the
                // call with an exception before the form is saved.
                originalFormItems.RemoveAt(System.Convert.ToInt16(kvp.FormIndex));
            }
            else
            {
                // Any exception for a class-item pair, such as an out-of-range index, is discarded
                // and the loop moves on to the next pair.
                try
                {
                    var originalClassItems = originalFormItems[System.Convert.ToInt16(kvp.FormIndex)].ClassItems.Cast<MelveTor.ReportCardFormFormClassItemsClassFormItem>().ToList();
                    if (!originalClassItems[System.Convert.ToInt16(kvp.ClassItemIndex)].type.Equals("BOX"))
                    {
                        originalClassItems.RemoveAt(System.Convert.ToInt16(kvp.ClassItemIndex));
                        // Writes the shortened list back at once, so a later pair on the same form
                        // item reads the already reduced ClassItems.
                        originalFormItems[System.Convert.ToInt16(kvp.FormIndex)].ClassItems = originalClassItems.Cast<MelveTor.ReportCardFormFormClassItemsClassFormItem>().ToArray();
                    }
                    else
                    {
                        originalFormItems.RemoveAt(System.Convert.ToInt16(kvp.FormIndex));
                    }
                }
                catch { }
            }
        }

        // The form's item array is replaced in one step, after every pair has been handled.
        theForm.FormItems = originalFormItems.Cast<MelveTor.ReportCardFormFormItem>().ToArray<MelveTor.ReportCardFormFormItem>();

        System.Web.HttpContext.Current.Session["CurrentForm"] = theForm;
        // Both delete methods pass true as InsertUndo's second argument, while the save methods
        // below pass false.
        InsertUndo(theForm, true);

        //Does not matter what is returned.
        System.Collections.Generic.List<DeleteItem> returnsItem = new System.Collections.Generic.List<DeleteItem>();
        returnsItem.Add(new DeleteItem { itemID = FormIndex });
        return returnsItem;
    }

    /// <summary>
    /// Removes whole form items listed in FormIndex. The list is reversed rather than sorted, so
    /// removals run from last to first only when the client sends indexes in ascending order:
    /// "1,4,6" removes 6, then 4, then 1. A repeated index removes two different items, because the
    /// second removal hits the item that moved down into that slot.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<DeleteItem> DeleteFormItems(string FormIndex)
    {
        //Get Form
        MelveTor.ReportCardForm theForm = (MelveTor.ReportCardForm)System.Web.HttpContext.Current.Session["CurrentForm"];
        var originalFormItems = theForm.FormItems.Cast<MelveTor.ReportCardFormFormItem>().ToList();

        int[] formNums = FormIndex.Split(',').Select(int.Parse).ToArray();
        System.Array.Reverse(formNums);

        foreach (int theFormNum in formNums)
        {
            // Convert.ToInt16 on an int throws OverflowException above 32767; an index past the
            // end of the list makes RemoveAt throw before anything is saved.
            originalFormItems.RemoveAt(System.Convert.ToInt16(theFormNum));
        }

        theForm.FormItems = originalFormItems.Cast<MelveTor.ReportCardFormFormItem>().ToArray<MelveTor.ReportCardFormFormItem>();

        //Save Form to session and insert into undo
        System.Web.HttpContext.Current.Session["CurrentForm"] = theForm;
        InsertUndo(theForm, true);

        //Does not matter what is returned.
        System.Collections.Generic.List<DeleteItem> returnsItem = new System.Collections.Generic.List<DeleteItem>();
        returnsItem.Add(new DeleteItem { itemID = FormIndex });
        return returnsItem;
    }

    /// <summary>
    /// Passes the work to AddFormItem.AddNewFormItem after turning the position and size text into
    /// Int16 values, which throws on text that is not a number.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<AddFormItem> AddNewFormItem(string ItemType, string TopPos, string LeftPos, string Width, string Height)
    {
        //Create NewItem
        AddFormItem objjsn = new AddFormItem();
        return objjsn.AddNewFormItem(ItemType, System.Convert.ToInt16(TopPos), System.Convert.ToInt16(LeftPos), System.Convert.ToInt16(Width), System.Convert.ToInt16(Height));
    }

    /// <summary>
    /// Passes the work to SaveItemAttr.SaveFormItemAttr. FormIndex and the four position and size
    /// values are converted to Int16, while ClassItemIndex, the font and frame flags and the text
    /// are passed on unchanged as strings.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<SaveItemAttr> SaveFormItemAttr(string FormIndex, string ClassItemIndex, string ItemType, string FontFamily, string Bold, string Italic, string Underline, string FontSize, string Align, string Frame, string TopPos, string LeftPos, string Width, string Height, string text)
    {
        SaveItemAttr objjsn = new SaveItemAttr();
        return objjsn.SaveFormItemAttr(System.Convert.ToInt16(FormIndex), ClassItemIndex, ItemType, FontFamily, Bold, Italic, Underline, FontSize, Align, Frame, System.Convert.ToInt16(TopPos), System.Convert.ToInt16(LeftPos), System.Convert.ToInt16(Width), System.Convert.ToInt16(Height), text);
    }

    /// <summary>
    /// Stores benchmark choices on the class item at
    /// FormItems[FormIndex].ClassItems[ClassItemIndex] and, for result and comment items, returns
    /// that item rendered again so the client can replace it.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<AddFormItem> SaveBenchmark(string FormIndex, string ClassItemIndex, string ItemType, string subject_area_id, string standard_id, string benchmark_group_id, string benchmarkid, string BenchmarkInstanceID, string term, string style)
    {
        short theFormIndex = System.Convert.ToInt16(FormIndex);
        short theClassItemIndex = System.Convert.ToInt16(ClassItemIndex);
        string theItemType = System.Web.HttpUtility.HtmlDecode(ItemType);

        //Get form
        MelveTor.ReportCardForm theForm = (MelveTor.ReportCardForm)System.Web.HttpContext.Current.Session["CurrentForm"];

        MelveTor.ReportCardFormFormClassItemsClassFormItem itemBenchAssess = theForm.FormItems[theFormIndex].ClassItems[theClassItemIndex];
        string thisClassGroupID = theForm.FormItems[theFormIndex].ClassGroupID.ToString();
        // Requires the form item to have at least one class item whose top value is numeric text;
        // otherwise this line throws before the form is changed.
        short theTop = System.Convert.ToInt16(theForm.FormItems[theFormIndex].ClassItems[0].top);

        //Get type to ensure that the new text is the correct type.
        int ind = itemBenchAssess.type.IndexOf('(');
        // Keeps the text before any opening parenthesis, trimmed: a type of "Name (Short)" gives
        // "Name", and a type with no parenthesis is used whole.
        string charteredType = (ind > -1 ? itemBenchAssess.type.Substring(0, ind).Trim() : itemBenchAssess.type);

        // A new page object is made only to reach its builder methods and the RenderControl
        // overload that returns a string; it does not take part in the current request's page
        // lifecycle.
        Design_Report_Card_Forms aspxassess = new Design_Report_Card_Forms();
        string returnHTML = "";
        string returnID = "";

        //Update item with the information
        itemBenchAssess.SubjectAreaID = subject_area_id;
        itemBenchAssess.StandardID = standard_id;
        itemBenchAssess.BenchmarkGroupID = benchmark_group_id;
        itemBenchAssess.BenchmarkID = benchmarkid;

        //Check the the type matches, so the user has not changed the object.
        if (!itemBenchAssess.type.Equals("<<Benchmark>>"))
        {
            // Only BEN_RESULT and BEN_COMMENT items take the instance, term and style, and only
            // they produce HTML; any other type returns empty id and HTML strings.
            if (itemBenchAssess.type.Equals("BEN_RESULT"))
            {
                itemBenchAssess.BenchmarkInstanceID = BenchmarkInstanceID;
                itemBenchAssess.Term = term;
                itemBenchAssess.Style = style;

                Label thebenchmarkLabel = new Label();
                // The result builder receives the class item index, while the comment branch below
                // passes the form index to its builder.
                thebenchmarkLabel = aspxassess.BuildClassBenchmarkResultItem(itemBenchAssess, System.Convert.ToInt16(ClassItemIndex));
                // The id joins both indexes, so form 2 and class item 5 give
                // "FormIndex_Class_classItemNum_2_Item_5"; the three attributes are written onto
                // the rendered element with it.
                thebenchmarkLabel.ID = "FormIndex_Class_classItemNum_" + theFormIndex.ToString() + "_Item_" + theClassItemIndex.ToString();
                thebenchmarkLabel.Attributes.Add("FormIndex", theFormIndex.ToString());
                thebenchmarkLabel.Attributes.Add("ClassItemIndex", theClassItemIndex.ToString());
                thebenchmarkLabel.Attributes.Add("ClassGroupID", thisClassGroupID);
                returnID = thebenchmarkLabel.ID.ToString();
                returnHTML = aspxassess.RenderControl(thebenchmarkLabel);
            }
            else if (itemBenchAssess.type.Equals("BEN_COMMENT"))
            {
                itemBenchAssess.BenchmarkInstanceID = BenchmarkInstanceID;
                itemBenchAssess.Term = term;
                itemBenchAssess.Style = style;

                Label thebenchmarkLabel = new Label();
                thebenchmarkLabel = aspxassess.BuildClassBenchmarkCommentItem(itemBenchAssess, System.Convert.ToInt16(FormIndex));
                thebenchmarkLabel.ID = "FormIndex_Class_classItemNum_" + theFormIndex.ToString() + "_Item_" + theClassItemIndex.ToString();
                thebenchmarkLabel.Attributes.Add("FormIndex", theFormIndex.ToString());
                thebenchmarkLabel.Attributes.Add("ClassItemIndex", theClassItemIndex.ToString());
                thebenchmarkLabel.Attributes.Add("ClassGroupID", thisClassGroupID);
                returnID = thebenchmarkLabel.ID.ToString();
                returnHTML = aspxassess.RenderControl(thebenchmarkLabel);
            }
        }

        //Save item
        System.Web.HttpContext.Current.Session["CurrentForm"] = theForm;
        // The form is stored and an undo entry added in every case, even when no HTML was built.
        InsertUndo(theForm, false);

        // Always a one-entry list, whose id and HTML are empty unless one of the two branches
        // above ran.
        return new System.Collections.Generic.List<AddFormItem>() { new AddFormItem { itemID = returnID, itemhtml = returnHTML } };
    }

    /// <summary>
    /// Sets absence, excused and term choices on a form-level item, not a class item, and returns
    /// it rebuilt as HTML.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<AddFormItem> SaveAttendance(string FormIndex, string absenceChoice, string excusedChoice, string itemTerm)
    {
        short theFormIndex = System.Convert.ToInt16(FormIndex);

        //Get form
        MelveTor.ReportCardForm theForm = (MelveTor.ReportCardForm)System.Web.HttpContext.Current.Session["CurrentForm"];
        Design_Report_Card_Forms aspxassess = new Design_Report_Card_Forms();
        string returnHTML = "";
        string returnID = "";

        //Update item with the information
        MelveTor.ReportCardFormFormItem itemAttendance = theForm.FormItems[theFormIndex];
        itemAttendance.AbsenceChoice = absenceChoice;
        itemAttendance.ExcusedChoice = excusedChoice;
        itemAttendance.Term = itemTerm;

        Label theAttendanceLabel = new Label();
        theAttendanceLabel = aspxassess.BuildAttendanceItem(itemAttendance, System.Convert.ToInt16(FormIndex));
        // Requires BuildAttendanceItem to give the label an ID. The prefix follows ASP.NET's
        // client id form for a control inside a master page content placeholder, so a builder id
        // "X" is returned as "ctl00_ContentPlaceHolder_main_X".
        theAttendanceLabel.ID = "ctl00_ContentPlaceHolder_main_" + theAttendanceLabel.ID.ToString();
        returnID = theAttendanceLabel.ID.ToString();
        returnHTML = aspxassess.RenderControl(theAttendanceLabel);

        //Save item
        System.Web.HttpContext.Current.Session["CurrentForm"] = theForm;
        // As with the other save methods, the form goes back to the session and into undo with
        // false as the second argument.
        InsertUndo(theForm, false);

        return new System.Collections.Generic.List<AddFormItem>() { new AddFormItem { itemID = returnID, itemhtml = returnHTML } };
    }

    //========= Benchmark ================
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<BenchmarkInstance> LoadBenchmarkInstances(string subject_area_id, string standard_id, string benchmark_group_id, string benchmark_id)
    {
        // The list always starts with an "Any" entry, followed by one entry per matching instance
        // row in ID order.
        BenchmarkInstance objjsn = new BenchmarkInstance();
        System.Collections.Generic.List<BenchmarkInstance> returnList = new System.Collections.Generic.List<BenchmarkInstance>();
        returnList.Add(new BenchmarkInstance
        {
            BenchmarkInstanceID = "Any",
            InstanceName = "Any"
        });

        string theSBBenchInstTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string theCoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // Convert.ToInt16 turns a missing schoolSpecsYear into 0, which selects the older query
        // below.
        short theYear = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string sqlquery = "";
        // From 2021 on, ids starting with C show 'C' plus the course's UserCourseID and join the
        // course on the four characters after the C; other ids show themselves and "Grade " plus
        // their third and fourth characters. So ID "C1234" with UserCourseID "ENG1", CourseName
        // "English" and Text "Essay" reads "CENG1 - ENG1 - English - Essay".
        if (theYear >= 2021)
        {
            // MySQL CONCAT returns NULL if any argument is NULL, so a C id with no matching course
            // gets a NULL name, which comes back as an empty string; IFNULL keeps a missing Text
            // from doing the same to every other row.
            sqlquery = "" +
                "SELECT " +
                    "bi.SubjectAreaID " +
                    ", bi.StandardID " +
                    ", bi.ID " +
                    ", bi.Text " +
                    ", CONCAT(" +
                        "(" +
                            "CASE " +
                                "WHEN bi.ID LIKE 'C%' THEN CONCAT('C', c.UserCourseID) " +
                                "ELSE bi.ID " +
                            "END" +
                        ")" +
                        ", ' - '" +
                        ", (" +
                            "CASE " +
                                "WHEN bi.ID LIKE 'C%' THEN CONCAT(c.UserCourseID, ' - ', c.CourseName) " +
                                "ELSE CONCAT('Grade', ' ', SUBSTRING(bi.ID, 3, 2)) " +
                            "END" +
                        ")" +
                        ", ' - '" +
                        ", CAST(IFNULL(bi.Text, '') AS CHAR)" +
                    ") AS InstanceName " +
                "FROM " + theSBBenchInstTable + " bi " +
                    "LEFT JOIN " + theCoursesTable + " c ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) " +
                "WHERE " +
                    "bi.SubjectAreaID = '" + SqlEscape(subject_area_id) + "' " +
                    "AND bi.StandardID = '" + SqlEscape(standard_id) + "' " +
                    "AND bi.BenchmarkGroupID = '" + SqlEscape(benchmark_group_id) + "' " +
                    "AND bi.BenchmarkID = '" + SqlEscape(benchmark_id) + "' " +
                "ORDER BY " +
                    "bi.ID;";
        }
        else
        {
            // Before 2021 the raw id leads the name, C ids join on only three characters after the
            // C, and the course part uses CourseNum instead of UserCourseID.
            sqlquery = "" +
                "SELECT " +
                    "bi.SubjectAreaID " +
                    ", bi.StandardID " +
                    ", bi.ID " +
                    ", bi.Text " +
                    ", CONCAT(" +
                        "bi.ID " +
                        ", ' - '" +
                        ", (" +
                            "CASE " +
                                "WHEN bi.ID LIKE 'C%' THEN CONCAT(CAST(c.CourseNum AS CHAR), ' - ', c.CourseName) " +
                                "ELSE CONCAT('Grade', ' ', SUBSTRING(bi.ID, 3, 2)) " +
                            "END" +
                        ")" +
                        ", ' - '" +
                        ", CAST(IFNULL(bi.Text,'') AS CHAR)" +
                        ") AS InstanceName " +
                "FROM " + theSBBenchInstTable + " bi " +
                    "LEFT JOIN " + theCoursesTable + " c ON c.CourseNum = SUBSTRING(bi.ID, 2, 3) " +
                "WHERE " +
                    "bi.SubjectAreaID = '" + SqlEscape(subject_area_id) + "' " +
                    "AND bi.StandardID = '" + SqlEscape(standard_id) + "' " +
                    "AND bi.BenchmarkGroupID = '" + SqlEscape(benchmark_group_id) + "' " +
                    "AND bi.BenchmarkID = '" + SqlEscape(benchmark_id) + "' " +
                "ORDER BY " +
                    "bi.ID;";
        }
        // Each row's ID becomes the instance id and InstanceName its label; a NULL name comes back
        // from ToString as an empty string.
        System.Data.DataTable dtf = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlquery);
        foreach (System.Data.DataRow row in dtf.Rows)
        {
            returnList.Add(new BenchmarkInstance
            {
                BenchmarkInstanceID = row["ID"].ToString(),
                InstanceName = row["InstanceName"].ToString()
            });
        }
        return returnList;
    }

    /// <summary>
    /// Returns the benchmarks of one benchmark group within a subject area and standard, ordered by
    /// ID, with no "Any" entry.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<Benchmarks> LoadBenchmarks(string subject_area_id, string standard_id, string benchmark_group_id)
    {
        Benchmarks objjsn = new Benchmarks();
        System.Collections.Generic.List<Benchmarks> returnList = new System.Collections.Generic.List<Benchmarks>();
        string theSBBenchmarkTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string sqlquery = "" +
            "SELECT " +
            "SubjectAreaID " +
            ", ID " +
            ", Name " +
            "FROM " + theSBBenchmarkTable +
            " WHERE SubjectAreaID = '" + SqlEscape(subject_area_id) + "' AND StandardID = '" + SqlEscape(standard_id) + "' AND BenchmarkGroupID = '" + SqlEscape(benchmark_group_id) + "' " +
            "ORDER BY ID;";
        System.Data.DataTable dtf = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlquery);
        foreach (System.Data.DataRow row in dtf.Rows)
        {
            returnList.Add(new Benchmarks
            {
                BenchmarkID = row["ID"].ToString(),
                BenchmarkName = row["Name"].ToString()
            });
        }
        return returnList;
    }

    /// <summary>
    /// Returns every benchmark group in the year and building table, unfiltered and ordered by ID.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<BenchmarkGroups> LoadBenchmarkGroups()
    {
        BenchmarkGroups objjsn = new BenchmarkGroups();
        System.Collections.Generic.List<BenchmarkGroups> returnList = new System.Collections.Generic.List<BenchmarkGroups>();
        string theSBBenchGroupTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string sqlquery = "" +
            "SELECT " +
            "ID " +
            ", Name " +
            "FROM " + theSBBenchGroupTable +
            " ORDER BY ID;";
        System.Data.DataTable dtf = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlquery);
        foreach (System.Data.DataRow row in dtf.Rows)
        {
            returnList.Add(new BenchmarkGroups
            {
                BenchmarkGroupID = row["ID"].ToString(),
                BenchmarkGroupName = row["Name"].ToString()
            });
        }
        return returnList;
    }

    //========= Standard ================
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<AddFormItem> SaveStandard(string FormIndex, string ClassItemIndex, string ItemType, string subject_area_id, string standard_id, string standardInstanceID, string term, string style)
    {
        // Works like SaveBenchmark for standards: the subject area and standard ids are always
        // stored, STD_RESULT and STD_COMMENT items also take instance, term and style and come
        // back rendered, and "<<Standard>>" or any other type returns empty strings. Both builders
        // here receive the class item index.
        short theFormIndex = System.Convert.ToInt16(FormIndex);
        short theClassItemIndex = System.Convert.ToInt16(ClassItemIndex);
        string theItemType = System.Web.HttpUtility.HtmlDecode(ItemType);

        //Get form
        MelveTor.ReportCardForm theForm = (MelveTor.ReportCardForm)System.Web.HttpContext.Current.Session["CurrentForm"];

        // Throws if either index is outside the form's arrays, before anything on the form has
        // changed.
        MelveTor.ReportCardFormFormClassItemsClassFormItem itemStandardAssess = theForm.FormItems[theFormIndex].ClassItems[theClassItemIndex];
        string thisClassGroupID = theForm.FormItems[theFormIndex].ClassGroupID.ToString();
        short theTop = System.Convert.ToInt16(theForm.FormItems[theFormIndex].ClassItems[0].top);

        //Get type to ensure that the new text is the correct type.
        int ind = itemStandardAssess.type.IndexOf('(');
        string charteredType = (ind > -1 ? itemStandardAssess.type.Substring(0, ind).Trim() : itemStandardAssess.type);

        Design_Report_Card_Forms aspxassess = new Design_Report_Card_Forms();
        string returnHTML = "";
        string returnID = "";

        //Update item with the information
        itemStandardAssess.SubjectAreaID = subject_area_id;
        itemStandardAssess.StandardID = standard_id;

        //Check the the type matches, so the user has not changed the object.
        if (!itemStandardAssess.type.Equals("<<Standard>>"))
        {
            if (itemStandardAssess.type.Equals("STD_RESULT"))
            {
                itemStandardAssess.StandardInstanceID = standardInstanceID;
                itemStandardAssess.Term = term;
                itemStandardAssess.Style = style;

                Label thestandardLabel = new Label();
                thestandardLabel = aspxassess.BuildClassStandardResultItem(itemStandardAssess, theClassItemIndex);
                thestandardLabel.ID = "FormIndex_Class_classItemNum_" + theFormIndex.ToString() + "_Item_" + theClassItemIndex.ToString();
                thestandardLabel.Attributes.Add("FormIndex", theFormIndex.ToString());
                thestandardLabel.Attributes.Add("ClassItemIndex", theClassItemIndex.ToString());
                thestandardLabel.Attributes.Add("ClassGroupID", thisClassGroupID);
                returnID = thestandardLabel.ID.ToString();
                returnHTML = aspxassess.RenderControl(thestandardLabel);
            }
            else if (itemStandardAssess.type.Equals("STD_COMMENT"))
            {
                itemStandardAssess.StandardInstanceID = standardInstanceID;
                itemStandardAssess.Term = term;
                itemStandardAssess.Style = style;

                Label thestandardLabel = new Label();
                thestandardLabel = aspxassess.BuildClassStandardCommentItem(itemStandardAssess, theClassItemIndex);
                thestandardLabel.ID = "FormIndex_Class_classItemNum_" + theFormIndex.ToString() + "_Item_" + theClassItemIndex.ToString();
                thestandardLabel.Attributes.Add("FormIndex", theFormIndex.ToString());
                thestandardLabel.Attributes.Add("ClassItemIndex", theClassItemIndex.ToString());
                thestandardLabel.Attributes.Add("ClassGroupID", thisClassGroupID);
                returnID = thestandardLabel.ID.ToString();
                returnHTML = aspxassess.RenderControl(thestandardLabel);
            }
        }

        //Save item
        System.Web.HttpContext.Current.Session["CurrentForm"] = theForm;
        // Stored back in the session and added to undo with false, as in SaveBenchmark.
        InsertUndo(theForm, false);

        return new System.Collections.Generic.List<AddFormItem>() { new AddFormItem { itemID = returnID, itemhtml = returnHTML } };
    }

    /// <summary>
    /// Builds the same "Any"-first, year-dependent instance list as LoadBenchmarkInstances, but
    /// from the standard instance table and filtered only by subject area and standard.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<StandardInstance> LoadStandardInstances(string subject_area_id, string standard_id)
    {
        StandardInstance objjsn = new StandardInstance();
        System.Collections.Generic.List<StandardInstance> returnList = new System.Collections.Generic.List<StandardInstance>();
        returnList.Add(new StandardInstance
        {
            StandardInstanceID = "Any",
            InstanceName = "Any"
        });

        string theSBStandardInstTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string theCoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        short theYear = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string sqlquery = "";
        // Same naming rules as the benchmark instances: from 2021 on, course ids use UserCourseID
        // and a four-character join; earlier years use CourseNum and a three-character join.
        if (theYear >= 2021)
        {
            sqlquery = "" +
                "SELECT " +
                    "si.SubjectAreaID " +
                    ", si.StandardID " +
                    ", si.ID " +
                    ", si.Text " +
                    ", CONCAT(" +
                        "(" +
                            "CASE " +
                                "WHEN si.ID LIKE 'C%' THEN CONCAT('C', c.UserCourseID) " +
                                "ELSE si.ID " +
                            "END" +
                        ")" +
                        ", ' - '" +
                        ", (" +
                            "CASE " +
                                "WHEN si.ID LIKE 'C%' THEN CONCAT(c.UserCourseID, ' - ', c.CourseName) " +
                                "ELSE CONCAT('Grade', ' ', SUBSTRING(si.ID, 3, 2)) " +
                            "END" +
                        ")" +
                        ", ' - '" +
                        ", CAST(IFNULL(si.Text, '') AS CHAR)" +
                    ") AS InstanceName " +
                "FROM " + theSBStandardInstTable + " si " +
                    "LEFT JOIN " + theCoursesTable + " c ON c.CourseNum = SUBSTRING(si.ID, 2, 4) " +
                "WHERE " +
                    "si.SubjectAreaID = '" + SqlEscape(subject_area_id) + "' " +
                    "AND si.StandardID = '" + SqlEscape(standard_id) + "' " +
                "ORDER BY " +
                    "si.ID;";
        }
        else
        {
            sqlquery = "" +
                "SELECT " +
                    "si.SubjectAreaID " +
                    ", si.StandardID " +
                    ", si.ID " +
                    ", si.Text " +
                    ", CONCAT(" +
                        "si.ID " +
                        ", ' - '" +
                        ", (" +
                            "CASE " +
                                "WHEN si.ID LIKE 'C%' THEN CONCAT(CAST(c.CourseNum AS CHAR), ' - ', c.CourseName) " +
                                "ELSE CONCAT('Grade', ' ', SUBSTRING(si.ID, 3, 2)) " +
                            "END" +
                        ")" +
                        ", ' - '" +
                        ", CAST(IFNULL(si.Text,'') AS CHAR)" +
                        ") AS InstanceName " +
                "FROM " + theSBStandardInstTable + " si " +
                    "LEFT JOIN " + theCoursesTable + " c ON c.CourseNum = SUBSTRING(si.ID, 2, 3) " +
                "WHERE " +
                    "si.SubjectAreaID = '" + SqlEscape(subject_area_id) + "' " +
                    "AND si.StandardID = '" + SqlEscape(standard_id) + "' " +
                "ORDER BY " +
                    "si.ID;";
        }
        System.Data.DataTable dtf = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlquery);
        foreach (System.Data.DataRow row in dtf.Rows)
        {
            returnList.Add(new StandardInstance
            {
                StandardInstanceID = row["ID"].ToString(),
                InstanceName = row["InstanceName"].ToString()
            });
        }
        return returnList;
    }

    /// <summary>
    /// Returns the standards of one subject area, ordered by ID, with no "Any" entry.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<Standards> LoadStandards(string subject_area_id)
    {
        Standards objjsn = new Standards();
        System.Collections.Generic.List<Standards> returnList = new System.Collections.Generic.List<Standards>();
        string theSBStandardTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string sqlquery = "" +
            "SELECT " +
            "SubjectAreaID " +
            ", ID " +
            ", Name " +
            "FROM " + theSBStandardTable +
            " WHERE SubjectAreaID = '" + SqlEscape(subject_area_id) + "' " +
            "ORDER BY ID;";
        System.Data.DataTable dtf = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlquery);
        foreach (System.Data.DataRow row in dtf.Rows)
        {
            returnList.Add(new Standards
            {
                StandardID = row["ID"].ToString(),
                StandardName = row["Name"].ToString()
            });
        }
        return returnList;
    }

    //========= Subject Area ================
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<LoadSubjectArea> LoadSubjectAreas()
    {
        LoadSubjectArea objjsn = new LoadSubjectArea();
        System.Collections.Generic.List<LoadSubjectArea> returnList = new System.Collections.Generic.List<LoadSubjectArea>();
        // When the current building's lic_Number is "000", no query runs and the client gets an
        // empty list.
        if (Lic_Specs.CurrentBuildingSpecs().lic_Number != "000")
        {
            string theSBSubjectAreaTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
            string sqlquery = "" +
                "SELECT " +
                "ID " +
                ", Name " +
                "FROM " + theSBSubjectAreaTable +
                " ORDER BY ID;";
            System.Data.DataTable dtf = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlquery);
            foreach (System.Data.DataRow row in dtf.Rows)
            {
                returnList.Add(new LoadSubjectArea
                {
                    SubjectAreaID = row["ID"].ToString(),
                    SubjectName = row["Name"].ToString()
                });
            }
        }
        return returnList;
    }

    //========= Courses ================
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static System.Collections.Generic.List<Courses> LoadCourses()
    {
        System.Collections.Generic.List<Courses> returnList = new System.Collections.Generic.List<Courses>();
        string theCoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        short theYear = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string sqlquery = "";
        // From 2021 on, ORDER BY UserCourseID refers to the SIGNED alias in the select list, so
        // course ids sort as numbers, 9 before 10, and the label shows UserCourseID; earlier years
        // label and sort by CourseNum. The CASE turns a NULL CourseName into an empty string so
        // CONCAT never returns NULL.
        if (theYear >= 2021)
        {
            sqlquery = "" +
                "SELECT " +
                    "CourseNum " +
                    ", CAST(UserCourseID AS SIGNED) AS UserCourseID " +
                    ", CONCAT(UserCourseID, '  -  ', CASE WHEN CourseName IS NULL THEN '' ELSE CourseName END) AS CourseName " +
                "FROM " + theCoursesTable +
                " ORDER BY UserCourseID;";
        }
        else
        {
            sqlquery = "" +
                "SELECT " +
                    "CourseNum " +
                    ", CONCAT(CAST(CourseNum AS CHAR), '  -  ', CASE WHEN CourseName IS NULL THEN '' ELSE CourseName END) AS CourseName " +
                "FROM " + theCoursesTable +
                " ORDER BY CourseNum;";
        }
        System.Data.DataTable dtf = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlquery);
        foreach (System.Data.DataRow row in dtf.Rows)
        {
            // Only CourseName and CourseNum are read back; the UserCourseID column in the newer
            // query serves only the sort.
            returnList.Add(new Courses
            {
                CourseName = row["CourseName"].ToString(),
                CourseNum = row["CourseNum"].ToString()
            });
        }
        return returnList;
    }
}
