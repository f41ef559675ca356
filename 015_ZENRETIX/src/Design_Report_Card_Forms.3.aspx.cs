/*
 * Implements the server side of a drag-and-drop report card form designer, where the form being
 * edited lives in session under "CurrentForm" as a MelveTor.ReportCardForm. Static page methods
 * add, change and delete form items. Each of them reads the session form, changes it, writes it
 * back, and returns the new item's markup, which is rendered off-page so the client can insert it.
 * Delete and test edits push a snapshot onto two static stacks that stay paired, so Undo can
 * restore an earlier form and save it again when the undone step was a delete. Postback handlers
 * save, create, delete and describe named templates stored in the Templates_ReportCardForms table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Design_Report_Card_Forms : System.Web.UI.Page
{
    /// <summary>
    /// Result row returned to the client after a delete, and also the worker that performs the
    /// delete on the session form.
    /// </summary>
    public class DeleteItem
    {
        /// <summary>
        /// Id of the deleted element, echoed back so the client knows which element to remove.
        /// </summary>
        public string itemID { get; set; }

        /// <summary>
        /// The string "NULL" in ClassItemIndex selects a delete of a whole top-level form item. Any
        /// other value must parse as Int16, or Convert.ToInt16 throws, and then selects one class
        /// item inside that form item. Both branches return a one-element list carrying ItemID.
        /// </summary>
        public List<DeleteItem> DeleteFormItem(Int16 FormIndex, string ClassItemIndex, string ItemID)
        {
            bool isDeleted = false;
            List<DeleteItem> itemIDS = new List<DeleteItem>();

            // The comparison is case-sensitive and calls Equals on ClassItemIndex, so a null
            // ClassItemIndex throws NullReferenceException.
            if (ClassItemIndex.Equals("NULL"))
            {
                isDeleted = DoDeleteFormItem(FormIndex, ItemID);
            }
            else
            {
                // Example: ClassItemIndex "2" becomes 2 and deletes the third class item of the
                // form item at FormIndex.
                isDeleted = DoDeleteClassFormItem(FormIndex, Convert.ToInt16(ClassItemIndex), ItemID);
            }

            // We return the itemID because SOMETIMES the htmlID is different than the ClassItemNum.
            if (isDeleted)
            {
                itemIDS.Add(new DeleteItem { itemID = ItemID });
            }
            else
            {
                itemIDS.Add(new DeleteItem { itemID = ItemID });
            }

            return itemIDS;
        }

        /// <summary>
        /// Removes the top-level item at FormIndex from the session form and records an undo
        /// snapshot flagged as a delete.
        /// </summary>
        protected bool DoDeleteFormItem(Int16 FormIndex, string ItemID)
        {
            bool booleanResult = true;

            MelveTor.ReportCardForm outerFrameForm = (MelveTor.ReportCardForm)HttpContext.Current.Session["CurrentForm"];
            // FormItems is an array, so it is copied into a list to allow RemoveAt.
            List<MelveTor.ReportCardFormFormItem> innerFormItems = outerFrameForm.FormItems.Cast<MelveTor.ReportCardFormFormItem>().ToList();
            // An index outside the list throws ArgumentOutOfRangeException. Items after the
            // removed one shift down by one, so their indices change.
            innerFormItems.RemoveAt(FormIndex);

            // The shortened list replaces the array on the form object, which is then stored back
            // in session.
            outerFrameForm.FormItems = innerFormItems.Cast<MelveTor.ReportCardFormFormItem>().ToArray();
            HttpContext.Current.Session["CurrentForm"] = outerFrameForm;
            // Passing true marks this snapshot as a delete, so Undo will also save the restored
            // form.
            Design_Report_Card_Forms.InsertUndo(outerFrameForm, true);

            return booleanResult;
        }

        /// <summary>
        /// Removes one class item from the form item at FormIndex. If that class item is a "BOX",
        /// it removes the whole form item instead.
        /// </summary>
        protected bool DoDeleteClassFormItem(Int16 FormIndex, Int16 ClassItemIndex, string ItemID)
        {
            bool booleanResult = true;

            // Current Outer Session
            MelveTor.ReportCardForm outerFrameForm = (MelveTor.ReportCardForm)HttpContext.Current.Session["CurrentForm"];
            // Both indices are used without range checks, so a bad index throws from the list
            // indexer or RemoveAt.
            List<MelveTor.ReportCardFormFormItem> innerFormItems = outerFrameForm.FormItems.Cast<MelveTor.ReportCardFormFormItem>().ToList();

            //Modify the inner session 
            List<MelveTor.ReportCardFormFormClassItemsClassFormItem> innerClassItems = innerFormItems[FormIndex].ClassItems.Cast<MelveTor.ReportCardFormFormClassItemsClassFormItem>().ToList();

            // Example: if class item 0 of form item 3 has type "BOX", form item 3 and all of its
            // class items are removed. A "LINE" at the same spot removes only that line.
            if (!innerClassItems[ClassItemIndex].type.Equals("BOX"))
            {
                innerClassItems.RemoveAt(ClassItemIndex);
                // The reduced class item list becomes the form item's new ClassItems array.
                innerFormItems[FormIndex].ClassItems = innerClassItems.Cast<MelveTor.ReportCardFormFormClassItemsClassFormItem>().ToArray();
            }
            else
            {
                innerFormItems.RemoveAt(FormIndex);
            }

            // Rebuilt from innerFormItems, so both the changed ClassItems and a BOX-triggered
            // removal reach the session form.
            outerFrameForm.FormItems = innerFormItems.Cast<MelveTor.ReportCardFormFormItem>().ToArray();

            HttpContext.Current.Session["CurrentForm"] = outerFrameForm;
            // Flagged as a delete for Undo, like DoDeleteFormItem.
            Design_Report_Card_Forms.InsertUndo(outerFrameForm, true);

            return booleanResult;
        }
    }

    /// <summary>
    /// Pairs a top-level form item index with a class item index.
    /// </summary>
    public class DeleteItems
    {
        public Int16 FormIndex { get; set; }
        public Int16 ClassItemIndex { get; set; }
    }

    public partial class AddFormItem
    {
        /// <summary>
        /// Client-side id of the rendered element.
        /// </summary>
        public string itemID { get; set; }
        /// <summary>
        /// Rendered HTML of the new or changed element, ready to insert into the design area.
        /// </summary>
        public string itemhtml { get; set; }
    }

    /// <summary>
    /// Page method that returns the tests in one category from Static_TestCodes, ordered by test
    /// name.
    /// </summary>
    [System.Web.Services.WebMethod(enableSession: true)]
    public static List<Tests> LoadTests(string TestCategoryNum)
    {
        string TableName = "Static_TestCodes";
        var test = new Tests();
        var currTestItem = new List<Tests> { };


        // The return value of this call is not kept, so the query below uses the fixed TableName.
        SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");

        // TestCategoryNum goes through Convert.ToInt32 before being placed in the SQL text, so a
        // non-numeric value throws FormatException before any query runs. The returned TestName is
        // the stored name and description joined with " - ".
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(tc.TestName, ' - ', Description) as TestName, tc.TestID, tc.RecordType FROM " + TableName + " tc WHERE tc.CategoryNumber=" + Convert.ToInt32(TestCategoryNum).ToString() + " ORDER BY tc.TestName" + ";");

        // One Tests entry is produced per row, and only TestID and the combined name are read.
        foreach (DataRow dr in dt.Rows)
        {
            currTestItem.Add(new Tests
            {
                TestID = dr["TestID"].ToString(),
                TestName = dr["TestName"].ToString()
            });
        }

        return currTestItem;
    }

    /// <summary>
    /// Page method that attaches a test category and test id to a top-level form item and returns
    /// its re-rendered label. Only the "&lt;&lt;Test Name&gt;&gt;" and "&lt;&lt;Test Score&gt;&gt;"
    /// item types produce markup.
    /// </summary>
    [System.Web.Services.WebMethod(enableSession: true)]
    public static List<AddFormItem> SaveTest(string FormIndex, string ItemType, string TestCategoryNum, string TestID)
    {
        // A non-numeric FormIndex throws FormatException here.
        Int16 strFormIndex = Convert.ToInt16(FormIndex);
        MelveTor.ReportCardForm outerFrameForm = (MelveTor.ReportCardForm)HttpContext.Current.Session["CurrentForm"];
        // A fresh page instance gives access to the instance rendering helpers from this static
        // method.
        Design_Report_Card_Forms controls = new Design_Report_Card_Forms();
        string htmlItem = string.Empty;
        string htmlIDControl = string.Empty;

        // Needed to save the whole framework
        MelveTor.ReportCardFormFormItem CurrReportCardForm = outerFrameForm.FormItems[strFormIndex];
        // The test fields are set before rendering, so BuildTestNameItem sees the new test.
        CurrReportCardForm.TestCategoryNum = TestCategoryNum;
        CurrReportCardForm.TestID = TestID;

        if (CurrReportCardForm.type.Equals("<<Test Name>>"))
        {
            System.Web.UI.WebControls.Label currLabel = new System.Web.UI.WebControls.Label();
            currLabel = controls.BuildTestNameItem(CurrReportCardForm, strFormIndex);
            // The label is rendered on its own rather than inside the page's control tree, so the
            // content placeholder prefix is prepended by hand to give the id that the client looks
            // up.
            currLabel.ID = "ctl00_ContentPlaceHolder_main_" + currLabel.ID.ToString();
            htmlIDControl = currLabel.ID.ToString();
            htmlItem = controls.RenderControl(currLabel);
        }
        else if (CurrReportCardForm.type.Equals("<<Test Score>>"))
        {
            // Score items reuse the test name builder and only change the text when no test is
            // set.
            var currLabel = new System.Web.UI.WebControls.Label(); 
            currLabel = controls.BuildTestNameItem(CurrReportCardForm, strFormIndex);
            // TestID was just assigned from the argument, so this branch depends on whether the
            // client sent a null TestID.
            if (CurrReportCardForm.TestID != null)
            {
                currLabel.Text = currLabel.Text;
            }
            else
            {
                // The placeholder text is HTML-encoded so its angle brackets show as text rather
                // than markup.
                currLabel.Text = HttpUtility.HtmlEncode("<<Test Score>>");
                currLabel.Attributes.Add("TestID", "");
                currLabel.Attributes.Add("TestCategoryNum", "");
            }


            currLabel.ID = "ctl00_ContentPlaceHolder_main_" + currLabel.ID.ToString();
            htmlIDControl = currLabel.ID.ToString();
            htmlItem = controls.RenderControl(currLabel);
        }

        // Written back and snapshotted even when the type matched neither branch, in which case
        // the returned id and html are empty strings.
        HttpContext.Current.Session["CurrentForm"] = outerFrameForm;
        // Pushed with isDelete false, so undoing this step does not trigger a save.
        InsertUndo(outerFrameForm);

        return new List<AddFormItem> { new AddFormItem { itemID = htmlIDControl, itemhtml = htmlItem } };
    }

    /// <summary>
    /// Page method that appends an empty "Class" record to the session form and returns its index
    /// as itemID.
    /// </summary>
    [System.Web.Services.WebMethod(enableSession: true)]
    public static List<AddFormItem> AddNewClassRecord(string GradeSchemeType)
    {
        MelveTor.ReportCardForm outerFrameForm = (MelveTor.ReportCardForm)HttpContext.Current.Session["CurrentForm"];
        List<MelveTor.ReportCardFormFormItem> Outer_FormItems = outerFrameForm.FormItems.Cast<MelveTor.ReportCardFormFormItem>().ToList();
        MelveTor.ReportCardFormFormItem currFormItem = new MelveTor.ReportCardFormFormItem();

        // The count before adding equals the index the new item will take. Example: 4 existing
        // items gives "4".
        string formItemsCount = Outer_FormItems.Count().ToString();
        Int16 classCount = 0;

        // ClassGroupID is the number of existing "Class" items plus one. Example: item types
        // Class, Label, Class give classCount 2, so the new group id is "3".
        foreach (MelveTor.ReportCardFormFormItem item in Outer_FormItems)
        {
            if (item.type.Equals("Class"))
            {
                classCount += 1;
            }
        }

        classCount += 1;
        currFormItem.type = "Class";
        currFormItem.ClassGroupID = classCount.ToString();
        // Needed to keep the ClassGroupID for the backend.

        switch (Convert.ToInt16(GradeSchemeType))
        {
            // Scheme values 0 to 3 are kept as given. Any other number is replaced by "0", and a
            // non-numeric string throws FormatException in Convert.ToInt16.
            case 0:
            case 1:
            case 2:
            case 3:
                break;
            default:
                GradeSchemeType = "0";
                break;
        }
        currFormItem.GradeSchemeType = GradeSchemeType;


        // Starts with an empty array rather than null, so later Cast and ToList calls on
        // ClassItems work.
        currFormItem.ClassItems = new MelveTor.ReportCardFormFormClassItemsClassFormItem[0];

        Outer_FormItems.Add(currFormItem);

        outerFrameForm.FormItems = Outer_FormItems.Cast<MelveTor.ReportCardFormFormItem>().ToArray();

        // No undo snapshot is pushed for a new class record.
        HttpContext.Current.Session["CurrentForm"] = outerFrameForm;

        return new List<AddFormItem> { new AddFormItem { itemID = formItemsCount } };
    }

    /// <summary>
    /// Page method that appends one class item (box, line, result, comment or text label) to the
    /// form item at formIndex. It fills the item with default font and frame settings, renders
    /// matching markup, and returns the element id together with the markup.
    /// </summary>
    [System.Web.Services.WebMethod(enableSession: true)]
    public static List<AddFormItem> AddNewClassFormItem(string ItemType, string LabelText, string formIndex, string TopPos, string LeftPos, string Width, string Height)
    {
        // Convert.ToInt16 throws on non-numeric input or on values outside the Int16 range, even
        // though the result is stored in an int.
        int strFormIndex = Convert.ToInt16(formIndex);
        MelveTor.ReportCardForm outerFrameForm = (MelveTor.ReportCardForm)HttpContext.Current.Session["CurrentForm"];
        List<MelveTor.ReportCardFormFormItem> Outer_FormItems = outerFrameForm.FormItems.Cast<MelveTor.ReportCardFormFormItem>().ToList();
        MelveTor.ReportCardFormFormItem currFormItem = outerFrameForm.FormItems[strFormIndex];
        // Type of the parent form item, not the new item. The comment and STD_RESULT labels use it
        // as their text.
        var itemType = currFormItem.type;

        List<MelveTor.ReportCardFormFormClassItemsClassFormItem> Inner_ClassFormItems = currFormItem.ClassItems.Cast<MelveTor.ReportCardFormFormClassItemsClassFormItem>().ToList();
        MelveTor.ReportCardFormFormClassItemsClassFormItem currClassFormItem = new MelveTor.ReportCardFormFormClassItemsClassFormItem();

        // The new item's index is the current count, because it is appended at the end.
        int classItemIndex = Inner_ClassFormItems.Count;
        string classGroupID = currFormItem.ClassGroupID.ToString();

        // Defaults for every new class item: Arial 8 pt, no frame, left aligned.
        currClassFormItem.fontFamily = "Arial";
        currClassFormItem.fontPtSize = 8;
        currClassFormItem.frame = "N";
        currClassFormItem.fontAlignment = "left";
        currClassFormItem.type = ItemType;
        // Position and size arrive as strings and must fit in Int16, or Convert throws.
        currClassFormItem.top = Convert.ToInt16(TopPos);
        currClassFormItem.left = Convert.ToInt16(LeftPos);
        currClassFormItem.width = Convert.ToInt16(Width);
        currClassFormItem.height = Convert.ToInt16(Height);

        Design_Report_Card_Forms controls = new Design_Report_Card_Forms();
        string htmlItem = string.Empty;
        string htmlID = string.Empty;

        // Item types are matched exactly and case-sensitively. Any type not listed falls to the
        // final text label branch.
        if (ItemType.Equals("BOX"))
        {
            // A box is an absolutely positioned div whose one-pixel black border is drawn with an
            // inset box-shadow, so the border adds nothing to its width or height.
            HtmlGenericControl divContainer = new HtmlGenericControl("div");
            // Stored sizes and positions are multiplied by km to get the pixel values in the
            // style.
            divContainer.Style.Add("Height", ((currClassFormItem.height) * km).ToString() + "px");
            divContainer.Style.Add("Width", ((currClassFormItem.width) * km).ToString() + "px");
            divContainer.Style.Add("HasBorder", "1");
            divContainer.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
            divContainer.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
            divContainer.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
            divContainer.Style.Add("z-index", "1");
            divContainer.Style.Add("runat", "server");
            divContainer.Style.Add("position", "absolute");
            divContainer.Style.Add("left", ((currClassFormItem.left) * km).ToString() + "px");
            divContainer.Style.Add("top", ((currClassFormItem.top) * km).ToString() + "px");
            divContainer.Attributes.Add("class", "draggable-item");
            // Every branch builds ids the same way. Example: form index 2 and class item index 3
            // give "FormIndex_Class_classItemNum_2_Item_3".
            divContainer.ID = "FormIndex_Class_classItemNum_" + strFormIndex.ToString() + "_Item_" + classItemIndex.ToString();
            htmlID = divContainer.ID.ToString();
            // The FormIndex, ClassItemIndex and ClassGroupID attributes let the client send back
            // which stored item an element belongs to.
            divContainer.Attributes.Add("FormIndex", strFormIndex.ToString());
            divContainer.Attributes.Add("ClassItemIndex", classItemIndex.ToString());
            divContainer.Attributes.Add("ClassGroupID", classGroupID);
            divContainer.Style.Add("padding-left", "2px");
            divContainer.Style.Add("padding-top", "2px");
            divContainer.Attributes.Add("FormIndex_Contact_", strFormIndex.ToString());
            divContainer.Attributes.Add("ItemType", "Rectangle");
            htmlItem = controls.RenderControl(divContainer);
        }
        else if (ItemType.Equals("LINE"))
        {
            // The line markup comes from BuildClassLineItem, and only the id and the locating
            // attributes are added here.
            var divContainer = controls.BuildClassLineItem(currClassFormItem, classItemIndex);
            divContainer.ID = "FormIndex_Class_classItemNum_" + strFormIndex.ToString() + "_Item_" + classItemIndex.ToString();
            htmlID = divContainer.ID.ToString();
            divContainer.Attributes.Add("FormIndex", strFormIndex.ToString());
            divContainer.Attributes.Add("ClassItemIndex", classItemIndex.ToString());
            divContainer.Attributes.Add("ClassGroupID", classGroupID);
            htmlItem = controls.RenderControl(divContainer);
        }
        else if (ItemType.Equals("BEN_RESULT"))
        {
            // Result items get a fixed size that overrides the size the client sent. Integer
            // division makes the width 224/8 = 28.
            currClassFormItem.height = 15;
            currClassFormItem.width = 224/8;
            // Empty benchmark attributes are placeholders that are filled in later from the client
            // side.
            System.Web.UI.WebControls.Label currLabel = controls.LabelItemClassFormSettings(currClassFormItem, classItemIndex);
            currLabel.Attributes.Add("SubjectAreaID", "");
            currLabel.Attributes.Add("StandardID", "");
            currLabel.Attributes.Add("BenchmarkGroupID", "");
            currLabel.Attributes.Add("BenchmarkID", "");
            currLabel.Attributes.Add("BenchmarkInstanceID", "");
            currLabel.Attributes.Add("ItemTerm", "");
            currLabel.Attributes.Add("ItemStyle", "");
            currLabel.Attributes.Add("FormIndex", strFormIndex.ToString());
            currLabel.Attributes.Add("ClassItemIndex", classItemIndex.ToString());
            currLabel.Attributes.Add("ClassGroupID", classGroupID);
            currLabel.ID = "FormIndex_Class_classItemNum_" + strFormIndex.ToString() + "_Item_" + classItemIndex.ToString();
            htmlID = currLabel.ID.ToString();
            htmlItem = controls.RenderControl(currLabel);
        }
        else if (ItemType.Equals("BEN_COMMENT"))
        {
            // Comment items are 15 high and 224 wide, eight times as wide as a result item.
            currClassFormItem.height = 15;
            currClassFormItem.width = 224;
            System.Web.UI.WebControls.Label currLabel = controls.LabelItemClassFormSettings(currClassFormItem, classItemIndex);
            // The label text is the HTML-encoded type of the parent form item.
            currLabel.Text = HttpUtility.HtmlEncode(itemType);
            currLabel.Attributes.Add("SubjectAreaID", "");
            currLabel.Attributes.Add("StandardID", "");
            currLabel.Attributes.Add("BenchmarkGroupID", "");
            currLabel.Attributes.Add("BenchmarkID", "");
            currLabel.Attributes.Add("BenchmarkInstanceID", "");
            currLabel.Attributes.Add("ItemTerm", "");
            currLabel.Attributes.Add("ItemStyle", "");
            currLabel.Attributes.Add("FormIndex", strFormIndex.ToString());
            currLabel.Attributes.Add("ClassItemIndex", classItemIndex.ToString());
            currLabel.Attributes.Add("ClassGroupID", classGroupID);
            currLabel.ID = "FormIndex_Class_classItemNum_" + strFormIndex.ToString() + "_Item_" + classItemIndex.ToString();
            htmlID = currLabel.ID.ToString();
            htmlItem = controls.RenderControl(currLabel);
        }
        else if (ItemType.Equals("STD_RESULT"))
        {
            // Same fixed 28 by 15 size as a benchmark result, but with standard attributes instead
            // of benchmark ones.
            currClassFormItem.height = 15;
            currClassFormItem.width = 224/8;
            System.Web.UI.WebControls.Label currLabel = controls.LabelItemClassFormSettings(currClassFormItem, classItemIndex);
            currLabel.Text = HttpUtility.HtmlEncode(itemType);
            currLabel.Attributes.Add("SubjectAreaID", "");
            currLabel.Attributes.Add("StandardID", "");
            currLabel.Attributes.Add("StandardInstanceID", "");
            currLabel.Attributes.Add("ItemTerm", "");
            currLabel.Attributes.Add("ItemStyle", "");
            currLabel.Attributes.Add("FormIndex", strFormIndex.ToString());
            currLabel.Attributes.Add("ClassItemIndex", classItemIndex.ToString());
            currLabel.Attributes.Add("ClassGroupID", classGroupID);
            currLabel.ID = "FormIndex_Class_classItemNum_" + strFormIndex.ToString() + "_Item_" + classItemIndex.ToString();
            htmlID = currLabel.ID.ToString();
            htmlItem = controls.RenderControl(currLabel);
        }
        else if (ItemType.Equals("STD_COMMENT"))
        {
            // Same size as a benchmark comment, but with standard attributes.
            currClassFormItem.height = 15;
            currClassFormItem.width = 224;
            System.Web.UI.WebControls.Label currLabel = controls.LabelItemClassFormSettings(currClassFormItem, classItemIndex);
            currLabel.Text = HttpUtility.HtmlEncode(itemType);
            currLabel.Attributes.Add("SubjectAreaID", "");
            currLabel.Attributes.Add("StandardID", "");
            currLabel.Attributes.Add("StandardInstanceID", "");
            currLabel.Attributes.Add("ItemTerm", "");
            currLabel.Attributes.Add("ItemStyle", "");
            currLabel.Attributes.Add("FormIndex", strFormIndex.ToString());
            currLabel.Attributes.Add("ClassItemIndex", classItemIndex.ToString());
            currLabel.Attributes.Add("ClassGroupID", classGroupID);
            currLabel.ID = "FormIndex_Class_classItemNum_" + strFormIndex.ToString() + "_Item_" + classItemIndex.ToString();
            htmlID = currLabel.ID.ToString();
            htmlItem = controls.RenderControl(currLabel);
        }
        else
        {
            // Any other type, such as plain text, becomes a positioned label.
            System.Web.UI.WebControls.Label currLabel = controls.LabelItemClassFormSettings(currClassFormItem, classItemIndex);
            
            // The value "0" means no text was sent, so the label keeps whatever
            // LabelItemClassFormSettings set.
            if(!LabelText.Equals("0"))
            {
                currLabel.Text = HttpUtility.HtmlEncode(LabelText);
            }
            
            currLabel.ID = "FormIndex_Class_classItemNum_" + strFormIndex.ToString() + "_Item_" + classItemIndex.ToString();
            htmlID = currLabel.ID.ToString();
            currLabel.Attributes.Add("FormIndex", strFormIndex.ToString());
            currLabel.Attributes.Add("ClassItemIndex", classItemIndex.ToString());
            currLabel.Attributes.Add("ClassGroupID", classGroupID);
            htmlItem = controls.RenderControl(currLabel);
        }

        // Finish it up
        Inner_ClassFormItems.Add(currClassFormItem);
        // The grown list becomes the parent's ClassItems array, and the form items are written
        // back before the form is stored in session.
        currFormItem.ClassItems = Inner_ClassFormItems.Cast<MelveTor.ReportCardFormFormClassItemsClassFormItem>().ToArray();
        outerFrameForm.FormItems = Outer_FormItems.Cast<MelveTor.ReportCardFormFormItem>().ToArray();
        HttpContext.Current.Session["CurrentForm"] = outerFrameForm;
        int hasIndex = 1;
        List<AddFormItem> result = new List<AddFormItem>();
        if (hasIndex != 0)
        {
            result.Add(new AddFormItem { itemID = htmlID, itemhtml = htmlItem });
        }
        else
        {
            result.Add(new AddFormItem { itemhtml = htmlItem });
        }
        return result;
    }

    /// <summary>
    /// Serializes the session form to XML, rewrites some entities for storage and passes the text
    /// to UpDateForm.
    /// </summary>
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        MelveTor.ReportCardForm currForm = (MelveTor.ReportCardForm)Session["CurrentForm"];
        string XMLdata = RESTAPI_Common.XMLSerializeClassToXML<MelveTor.ReportCardForm>(currForm);

        // Line breaks entered as br tags end up escaped in the XML. They are replaced with CR LF
        // character references, so "&lt;br&gt;" becomes "&#x0D;&#x0A;".
        XMLdata = XMLdata.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        XMLdata = XMLdata.Replace("&lt;br/&gt;", "&#x0D;&#x0A;");
        // Character references that were escaped a second time are turned back into real ones.
        XMLdata = XMLdata.Replace("&amp;#x0D;&amp;#x0A;", "&#x0D;&#x0A;");
        // The text "&nbsp;" is replaced by a plain space.
        XMLdata = XMLdata.Replace("&nbsp;", " ");
        // Placeholder markers such as "<<Test Score>>" that were already encoded get escaped twice
        // by serialization. This restores a single escaping, so "&amp;lt;&amp;lt;" becomes
        // "&lt;&lt;" and the XML reads back as "<<".
        XMLdata = XMLdata.Replace("&amp;lt;&amp;lt;", "&lt;&lt;");
        XMLdata = XMLdata.Replace("&amp;gt;&amp;gt;", "&gt;&gt;");

        UpDateForm(XMLdata);

        // The design area panel is refreshed so the partial postback shows the saved state.
        update_panel_DropArea.Update();

    }

    /// <summary>
    /// Creates a named form, either blank or copied from a template, depending on hdn_fromTempate.
    /// It stores the form in session, inserts it under hdn_formName and selects it in the form
    /// list.
    /// </summary>
    protected void btn_New_Click(object sender, EventArgs e)
    {
        MelveTor.ReportCardForm frmData = new MelveTor.ReportCardForm();
        string XMLdata = string.Empty;

        // The value "Blank Form" is reserved for the blank option. Any other value is treated as a
        // template name.
        if (hdn_fromTempate.Value == "Blank Form")
        {

            frmData = new MelveTor.ReportCardForm();
            // A blank form always starts as Portrait Letter, and the controls are set first so the
            // form fields below copy them.
            rbl_Orientation.SelectedValue = "Portrait";
            rlb_FormSize.SelectedValue = "Letter";

            droptarget.Attributes.Remove("class");
            droptarget.Attributes.Add("class", "droptargetLetter");
            // The drop area is 792 by 612 units scaled by km, plus 1.5 px. Example: with km 1 that
            // gives 793.5px by 613.5px.
            droptarget.Style.Add("Height", (((792 * km)) + 1.5).ToString() + "px");
            droptarget.Style.Add("width", (((612 * km)) + 1.5).ToString() + "px");


            frmData.FormSize = rlb_FormSize.SelectedValue.ToString();
            frmData.PageOrientation = rbl_Orientation.SelectedValue.ToString();
            List<MelveTor.ReportCardFormFormItem> FormItems = new List<MelveTor.ReportCardFormFormItem>();
            // An empty array rather than null, so later code can cast and count FormItems.
            frmData.FormItems = FormItems.Cast<MelveTor.ReportCardFormFormItem>().ToArray();

            XMLdata = RESTAPI_Common.XMLSerializeClassToXML<MelveTor.ReportCardForm>(frmData);
            XMLdata = XMLdata.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        }
        else
        {

            // The template name is passed through StringCleaner before lookup.
            frmData = MelveTor.FormsSettings.LoadReportCardForm(GalmeNia.Common_thread_safe.StringCleaner(hdn_fromTempate.Value));
            XMLdata = RESTAPI_Common.XMLSerializeClassToXML<MelveTor.ReportCardForm>(frmData);
            XMLdata = XMLdata.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
            // Bare newlines are also turned into CR LF references for copied templates.
            XMLdata = XMLdata.Replace("\n", "&#x0D;&#x0A;");
        }

        // The blank path always gives a form here, so this test only matters for the template
        // path.
        if (frmData != null)
        {
            HttpContext.Current.Session["CurrentForm"] = frmData;
            pForm = hdn_formName.Value;
            // The XML is stored under the name from hdn_formName, not under the template name.
            InsertNameForm(XMLdata, pForm);
            LoadForms();
            // An empty form name leaves the current list selection unchanged.
            if (pForm.Length > 0)
            {
                lbox_DesignForms.SelectedValue = pForm;
            }
        }
        // The editing controls are enabled whenever at least one form exists. They are not
        // disabled here otherwise.
        if (lbox_DesignForms.Items.Count > 0)
        {
            chk_IncludeMailing.Enabled = true;
            rbl_Orientation.Enabled = true;
            rlb_FormSize.Enabled = true;
            btn_Undo.Enabled = true;
            btn_Save.Enabled = true;
            btn_Delete.Enabled = true;
        }
        update_formsettings.Update();
        update_panel_DropArea.Update();

    }

    /// <summary>
    /// Gives a course label its purple text and, when the frame flag is "Y", a matching one-pixel
    /// inset outline. It returns the same label so calls can be chained.
    /// </summary>
    protected Label BuildCourseColors(Label textLbl, MelveTor.ReportCardFormFormItem item)
    {
        // Calling Equals on the literal means a null frame simply counts as unframed.
        if ("Y".Equals(item.frame))
        {
            textLbl.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #8E44AD");
            textLbl.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #8E44AD");
            textLbl.Style.Add("box-shadow", "inset 0px 0px 0px 1px #8E44AD");
        }
        //Course:  Purple (RGB - 8E 44 AD)
        textLbl.Style.Add("color", "#8E44AD");
        return textLbl;
    }

    /// <summary>
    /// Same pattern as BuildCourseColors, in blue, for benchmark class items.
    /// </summary>
    protected Label BuildBenchmarkColors(Label textLbl, MelveTor.ReportCardFormFormClassItemsClassFormItem item)
    {
        if ("Y".Equals(item.frame))
        {
            textLbl.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #0000FF");
            textLbl.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #0000FF");
            textLbl.Style.Add("box-shadow", "inset 0px 0px 0px 1px #0000FF");
        }

        //Benchmark: Blue (RGB - 00 00 FF)
        textLbl.Style.Add("color", "#0000FF");
        return textLbl;
    }

    /// <summary>
    /// Same pattern as BuildCourseColors, in green, for standard class items.
    /// </summary>
    protected Label BuildStandardColors(Label textLbl, MelveTor.ReportCardFormFormClassItemsClassFormItem item)
    {
        if ("Y".Equals(item.frame))
        {
            textLbl.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #008000");
            textLbl.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #008000");
            textLbl.Style.Add("box-shadow", "inset 0px 0px 0px 1px #008000");
        }
        // Standards:  Green (RGB - 00 80 00)
        textLbl.Style.Add("color", "#008000");
        return textLbl;
    }

    /// <summary>
    /// Inserts a named template row with the given XML, building number, current user and time. If
    /// a row was written, it reloads the form by name and refreshes the description grid.
    /// </summary>
    protected void InsertNameForm(string XMLData, string formName)
    {
        string TableName = "Templates_ReportCardForms";
        string BuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        MelveTor.ReportCardForm currForm = (MelveTor.ReportCardForm)Session["CurrentForm"];

        // The name is cleaned before the insert and the reload, so both use the same key.
        formName = GalmeNia.Common_thread_safe.StringCleaner(formName);

        MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
        // The current user must be in session under "currUserObject", or this cast and member
        // access throw.
        string currUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // All values are passed as parameters, and only the table name is concatenated.
        command.CommandText =
            "INSERT INTO " + TableName +
            " (Name, BuildingNum, Content, ZENRETIXUser, UpdateDate)" +
            " VALUES (@Name, @BuildingNum, @XMLData, @CurrUser, NOW())";


        // The content is stored as ISO-8859-1 bytes, so characters outside that set are written as
        // '?' by the default encoder fallback.
        byte[] mybytedata = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(XMLData);
        command.Parameters.AddWithValue("@Name", formName);
        command.Parameters.AddWithValue("@BuildingNum", BuildingNum);
        command.Parameters.AddWithValue("@XMLData", mybytedata);
        command.Parameters.AddWithValue("@CurrUser", currUser);

        // Success is judged by the affected row count being positive.
        if (TelmeLio.DataAccess.SendMySQLCommand(command) > 0)
        {
            BuildForm(MelveTor.FormsSettings.LoadReportCardForm(formName));
            Load_Form_Descriptions();
        }


    }

    /// <summary>
    /// Deletes the template with the given name for the current building, then reloads the list. It
    /// opens the selected remaining form, or reloads the page when none remain.
    /// </summary>
    protected void DeleteNameForm(string formName)
    {
        string TableName = "Templates_ReportCardForms";
        string BuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;


        MelveTor.ReportCardForm currForm = (MelveTor.ReportCardForm)Session["CurrentForm"];

        formName = GalmeNia.Common_thread_safe.StringCleaner(formName);

        MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
        // Both name and building number must match, so templates with the same name under other
        // buildings are untouched.
        command.CommandText = "DELETE FROM " + TableName + " WHERE Name = @Name AND BuildingNum = @BuildingNum;";
        command.Parameters.AddWithValue("@Name", formName);
        command.Parameters.AddWithValue("@BuildingNum", BuildingNum);
        TelmeLio.DataAccess.SendMySQLCommand(command);
        Load_Form_Descriptions();

        // Cleared before LoadForms so the deleted name is not selected again.
        pForm = string.Empty;

        LoadForms();

        if (lbox_DesignForms.Items.Count > 0)
        {
            // Opens whichever form the reloaded list now has selected.
            BuildForm(MelveTor.FormsSettings.LoadReportCardForm(GalmeNia.Common_thread_safe.StringCleaner(lbox_DesignForms.SelectedItem.Value)));

            chk_IncludeMailing.Enabled = true;
            rbl_Orientation.Enabled = true;
            rlb_FormSize.Enabled = true;
            btn_Undo.Enabled = true;
            btn_Save.Enabled = true;
            btn_Delete.Enabled = true;

        }
        else
        {
            // Redirecting to the same URL reloads the page when no forms remain.
            Response.Redirect(Request.RawUrl);
            chk_IncludeMailing.Enabled = false;
            rbl_Orientation.Enabled = false;
            rlb_FormSize.Enabled = false;
            btn_Undo.Enabled = false;
            btn_Save.Enabled = false;
            btn_Delete.Enabled = false;

            update_formsettings.Update();
            update_panel_DropArea.Update();
        }


    }

    /// <summary>
    /// Creates the two-column Form_ID and TheForm table, stores it in session under
    /// "dt_formChanges" and returns it.
    /// </summary>
    public DataTable Init_dt_formChanges()
    {
        DataTable dt_formChanges = new DataTable();
        dt_formChanges.Columns.Add(new DataColumn("Form_ID"));
        dt_formChanges.Columns.Add(new DataColumn("TheForm"));
        Session["dt_formChanges"] = dt_formChanges;
        return dt_formChanges;
    }

    /// <summary>
    /// Deletes the template named in hdn_fromTempate, but never when it holds the blank form value.
    /// </summary>
    protected void btn_DeleteForm_Click(object sender, EventArgs e)
    {
        if (hdn_fromTempate.Value != "Blank Form")
        {
            DeleteNameForm(hdn_fromTempate.Value);
        }
    }


    /// <summary>
    /// This method undo changes to the Form. But only those in Server-Side. This wont fix any
    /// left objects on the client-side.
    /// </summary>
    public void Undo()
    {
        // At least two snapshots are needed: the top one is the current state and the one below it
        // is what gets restored.
        if (_UndoFormCollection == null || _UndoFormCollection.Count <= 1)
        {
            return;
        }

        // The stacks grow in pairs in InsertUndo, so popping one form means popping its paired
        // delete mark.
        _UndoFormCollection.Pop(); // Throw out the current item
        // Example: snapshots A, B, C with C's mark true. Undo drops C, restores B, and because C
        // was a delete it saves B.
        bool isDelete = _UndoDeleteMarks != null && _UndoDeleteMarks.Count > 0 && _UndoDeleteMarks.Pop(); // Remove the Delete marker of the current item
        // Peek leaves the restored snapshot on the stack, so it stays the current state for the
        // next Undo.
        var item = SystemExtension.Clone(_UndoFormCollection.Peek());

        HttpContext.Current.Session["CurrentForm"] = item;
        // The design area is rebuilt from the restored session form and its panel refreshed.
        BuildForm((MelveTor.ReportCardForm)HttpContext.Current.Session["CurrentForm"]);
        update_panel_DropArea.Update();
        if (isDelete)
        {
            //delete items need to be saved into the form
            btn_Save_Click(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Postback handler that runs Undo.
    /// </summary>
    protected void btn_Undo_Click(object sender, EventArgs e)
    {
        Undo();
    }

    /// <summary>
    /// Pushes a snapshot of the form and its delete mark onto the static undo stacks, creating each
    /// stack on first use. Delete operations pass true, and other callers use the default false.
    /// </summary>
    public static void InsertUndo(MelveTor.ReportCardForm dataobject, bool isDelete = false)
    {
        // The snapshot is taken through SystemExtension.Clone before being pushed.
        var data = SystemExtension.Clone(dataobject);

        if (_UndoFormCollection == null)
        {
            _UndoFormCollection = new Stack<MelveTor.ReportCardForm>();
        }

        _UndoFormCollection.Push(data);

        if (_UndoDeleteMarks == null)
        {
            _UndoDeleteMarks = new Stack<bool>();
        }

        _UndoDeleteMarks.Push(isDelete);
    }

    /// <summary>
    /// Rebinds the description grid with the name and description of every template, ordered by
    /// name descending.
    /// </summary>
    protected void Load_Form_Descriptions()
    {
        string TableName = "Templates_ReportCardForms";
        ////Okay, we don't filter building num because we need templates for outside the district to be available;
        Lic_Specs.CurrentBuildingSpecs();

        DataTable dtGrid = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Name, Description FROM " + TableName + " ORDER BY Name DESC;");

        gv_form_descriptions.DataSource = dtGrid;
        gv_form_descriptions.DataBind();
        // Edit indexes are cleared so that no row stays in edit mode after the rebind.
        gv_form_descriptions.EditIndexes.Clear();
        gv_form_descriptions.Rebind();

    }

    /// <summary>
    /// Handles the grid commands. Edit opens the clicked row for editing and hides the edit column,
    /// Update saves the description, and Cancel restores the normal view.
    /// </summary>
    protected void gv_form_descriptions_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
        if (((CommandEventArgs)e).CommandName.ToString().Equals("Edit"))
        {
            Load_Form_Descriptions();
            gv_form_descriptions.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            // The row index from the event is used to put that row into edit mode after the data
            // reload.
            gv_form_descriptions.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            gv_form_descriptions.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
            gv_form_descriptions.MasterTableView.Rebind();
        }

        if (((CommandEventArgs)e).CommandName.ToString().Equals("Update"))
        {
            // Saving and leaving edit mode are both done in the update method.
            gv_form_descriptions_ItemUpdated(e, e.Item);
        }

        if (((CommandEventArgs)e).CommandName.ToString().Equals("Cancel"))
        {
            // Reloads the data and shows the edit column again, without saving anything.
            Load_Form_Descriptions();
            gv_form_descriptions.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            gv_form_descriptions.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
            gv_form_descriptions.MasterTableView.Rebind();

        }


    }

    protected void gv_form_descriptions_ItemUpdated(Telerik.Web.UI.GridCommandEventArgs Event, Telerik.Web.UI.GridItem itemRow)
    {
        ////Okay, we don't filter building num because we need templates for outside the district to be available;
        string TableName = "Templates_ReportCardForms";
        // The template name is read from the row's data key "Name", so the grid must declare Name
        // as a data key.
        string TemplateName = ((Hashtable)itemRow.OwnerTableView.DataKeyValues[(int)itemRow.ItemIndex])["Name"].ToString();
        // The description is trimmed and cleaned before it is stored.
        string templateDescription = GalmeNia.Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_FormDescription")).Text.Trim());
        string TemplateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
        // Matches on Name alone, so every row with that name gets the new description, user and
        // time.
        command.CommandText = "UPDATE " + TableName + " SET Description = @Description , ZENRETIXUser = @TemplateUser , UpdateDate = Now() WHERE Name = @TemplateName;";
        command.Parameters.AddWithValue("@Description", templateDescription);
        command.Parameters.AddWithValue("@TemplateUser", TemplateUser);
        command.Parameters.AddWithValue("@TemplateName", TemplateName);
        TelmeLio.DataAccess.SendMySQLCommand(command);
        // After saving, the grid is reloaded, the edit column is shown again, the row leaves edit
        // mode, and the panel is refreshed.
        Load_Form_Descriptions();

        gv_form_descriptions.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        gv_form_descriptions.MasterTableView.Items[(int)itemRow.ItemIndex].Edit = false;
        gv_form_descriptions.MasterTableView.Rebind();
        gv_form_descriptions.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;
        udp_form_Descriptions.Update();
    }
}
