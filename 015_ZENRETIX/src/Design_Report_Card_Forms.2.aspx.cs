/*
 * Rebuilds a saved report card form layout inside the designer page. LoadPageSettings sizes the
 * droptarget container from the form's page size and orientation, syncs the size and orientation
 * selectors, and adds the optional mailing label; it finishes by refreshing two update panels.
 * LoadFormItems walks the form's item array and picks a builder by each item's type string. Each
 * builder returns an absolutely positioned label or div, tagged with FormIndex and ItemType
 * attributes and the draggable-item class, which is then added to droptarget.
 * LabelItemFormSettings holds the label styling the text-like builders share, two query helpers
 * turn custom field numbers into column names, and LoadImages is a page web method that lists the
 * image library.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Telerik.Web.UI;
using Telerik.Web.UI.HtmlChart;
using TelmeLio;
using System.Drawing;
using MelveTor;
using System.Data.SqlTypes;


public partial class Design_Report_Card_Forms : System.Web.UI.Page
{
    //Type Text / Default ////
    protected Label LabelItemFormSettings(MelveTor.ReportCardFormFormItem item, int itemIndex)
    {
        /******* Label settings ******/
        Label lbl = new Label();
        // The font name returned by FormsSettings.Determine_Font is wrapped in single quotes, so a
        // family name that contains spaces stays one CSS value.
        lbl.Font.Name = ("'" + FormsSettings.Determine_Font(item.fontFamily) + "'");
        // Font size, like every size and position in these builders, is the stored value
        // multiplied by km and written with a "px" suffix.
        lbl.Style.Add("font-size", (item.fontPtSize * km).ToString() + "px");
        lbl.Style.Add("overflow", "hidden");
        lbl.Style.Add("letter-spacing", "0px");
        lbl.Style.Add("padding-left", "2px");
        lbl.Style.Add("padding-top", "2px");
        // Labels get z-index 2 while lines, rectangles and images get 1, so text stays on top
        // where items overlap.
        lbl.Style.Add("z-index", "2");// (relative to mouse down-up) 

        /***** Check for default values ******/
        if (item.fontAlignment.Equals("Default") || item.fontAlignment.Equals("undefined")) { lbl.Style.Add("text-align", "left"); }
        else { lbl.Style.Add("text-align", item.fontAlignment); } // example: item.fontAlignment = "Left"

        /* check for empty item bold, italic, underline flags*/
        if ("Y".Equals(item.fontStyleBold, StringComparison.OrdinalIgnoreCase)) { lbl.Font.Bold = true; } else { lbl.Font.Bold = false; }
        // A style flag counts only when it equals "Y", ignoring case, as with bold above; null,
        // empty or any other value turns that style off.
        if ("Y".Equals(item.fontStyleItalic, StringComparison.OrdinalIgnoreCase)) { lbl.Font.Italic = true; } else { lbl.Font.Italic = false; }
        if ("Y".Equals(item.fontStyleUnderline, StringComparison.OrdinalIgnoreCase)) { lbl.Font.Underline = true; } else { lbl.Font.Underline = false; }


        // Text colour is always black here; no colour is read from the item.
        lbl.ForeColor = Color.Black; // set default text color to black

        // Unlike the style flags, this test is case-sensitive, so a frame value of "y" means no
        // frame. HasBorder records the outcome as "1" or "0" on the rendered element.
        if ("Y".Equals(item.frame))
        {
            lbl.Attributes.Add("HasBorder", "1");
            // The border is an inset box shadow rather than a CSS border, so it takes no layout
            // space and the outer box stays exactly width by height.
            lbl.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000"); /* For WebKit/Blink browsers */
            /* Firefox 3.6 and above; I think it is 3.0 and above, but I'm leaving this CSS in for 3.6+*/
            lbl.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
            /* Firefox 4+ but not Safari or Chrome. See http://caniuse.com/multibackgrounds */
            lbl.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
        }
        else
        {
            // HasBorder is written in both branches, so every label from this method carries the
            // attribute.
            lbl.Attributes.Add("HasBorder", "0");
        }

        /******* Dropped item settings ******/
        /* setting all units to pixels for form item size for the time being..
        * will likely eventually convert this to a setting to use the non-responsive pixels
        * or use responsive sizing of fractional units
        */
        lbl.Style.Add("height", (item.height * km).ToString() + "px");
        // Width and height are scaled the same way as font size and position, so the label's whole
        // layout moves together when km changes.
        lbl.Style.Add("Width", (item.width * km).ToString() + "px");

        // Long words break inside the fixed width. Whatever still does not fit is clipped by the
        // overflow: hidden set above.
        lbl.Style.Add("word-wrap", "break-word");
        lbl.Style.Add("overflow-wrap", "break-word");
        lbl.Style.Add("padding", "0px");
        lbl.Style.Add("vertical-align", "text-bottom");

        lbl.Style.Add("runat", "server");
        // With absolute positioning, left and top place the label relative to its nearest
        // positioned ancestor. That is the droptarget container once LoadFormItems adds it there.
        lbl.Style.Add("position", "absolute");
        lbl.Style.Add("left", (item.left * km).ToString() + "px");
        lbl.Style.Add("top", (item.top * km).ToString() + "px");

        // Every element the builders produce carries this class name, so one selector reaches all
        // placed items.
        lbl.Attributes.Add("class", "draggable-item");

        // The ID is built from the same index as the FormIndex attribute. LoadFormItems passes its
        // loop index, so IDs are distinct within one form.
        lbl.ID = "FormIndex_" + itemIndex.ToString();
        // Label.Text is rendered as raw markup, so the type is HTML-encoded first. A placeholder
        // such as "<<Grade>>" then shows its angle brackets literally instead of being read as
        // tags.
        lbl.Text = HttpUtility.HtmlEncode(item.type);

        /* save these to getForm */
        lbl.Attributes.Add("FormIndex", itemIndex.ToString());
        // Later calls to Attributes.Add with the same key replace this value. BuildTextItem relies
        // on that to change ItemType to "Text", and the Honor Roll branch relies on it to restore
        // the raw type.
        lbl.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        return lbl;

    }

    /// <summary>
    /// Renders a control and its children to an HTML string without adding it to the page.
    /// </summary>
    private string RenderControl(Control control)
    {
        StringBuilder sb = new StringBuilder();
        HtmlTextWriter htw = new HtmlTextWriter(new StringWriter(sb));

        // The control writes its markup through htw into the StringWriter, which appends it to sb,
        // so sb holds the full HTML afterwards.
        control.RenderControl(htw);

        return sb.ToString();
    }

    //Type Text ////
    public Label BuildTextItem(MelveTor.ReportCardFormFormItem item, int itemIndex)
    {
        /******* Label settings ******/
        Label TheNewLabel = LabelItemFormSettings(item, itemIndex); // global text item layout settings

        /* Text item assignment */
        if (item.Text!=null)
        {
            // Only the first element of item.Text is used, so Text must hold at least one element
            // when it is not null. The encoded CR LF sequence is first turned back into a real
            // line break so it can be replaced by <br/> after encoding.
            string TheItemText = item.Text[0].ToString().Replace("&#x0D;&#x0A;", "\r\n");
            // For example, "A&#x0D;&#x0A;B" becomes "A\r\nB" and then renders as "A<br/>B".
            TheNewLabel.Text = HttpUtility.HtmlEncode(TheItemText).Replace("\r\n", "<br/>");
            // The encoded, <br/>-joined text is written back into the caller's item. Building the
            // same item object again would encode it twice, for example "a<b" becomes "a&lt;b" and
            // then "a&amp;lt;b".
            item.Text[0] = TheNewLabel.Text;
        }

        /* save these to getForm */
        TheNewLabel.Attributes.Add("FormIndex", itemIndex.ToString());
        // This replaces the encoded type that LabelItemFormSettings stored with the fixed value
        // "Text".
        TheNewLabel.Attributes.Add("ItemType", "Text");
        return TheNewLabel;
    }

    /// <summary>
    /// Builds a line item as an empty div with a tiled background image. It has no text or font
    /// settings, only size, position, z-index 1 and the tracking attributes.
    /// </summary>
    public HtmlGenericControl BuildLineItem(MelveTor.ReportCardFormFormItem item, int itemIndex)
    {
        HtmlGenericControl TheDivLineContainer = new HtmlGenericControl("div");

        // The image repeats over the whole div, so the visible line covers exactly the scaled
        // width by height box.
        TheDivLineContainer.Style.Add("background-image", "url('../images/lineImage.jpg'");
        TheDivLineContainer.Style.Add("background-repeat", "repeat");

        // Height and width use the same multiplication by km as the labels.
        TheDivLineContainer.Style.Add("Height", (item.height * km).ToString() + "px");
        TheDivLineContainer.Style.Add("Width", (item.width * km).ToString() + "px");
        TheDivLineContainer.Style.Add("z-index", "1");// (relative to mouse down-up)  
        TheDivLineContainer.Style.Add("runat", "server");
        TheDivLineContainer.Style.Add("position", "absolute");
        TheDivLineContainer.Style.Add("left", (item.left * km).ToString() + "px");
        TheDivLineContainer.Style.Add("top", (item.top * km).ToString() + "px");

        TheDivLineContainer.Attributes.Add("class", "draggable-item");

        // The ID and FormIndex use the same index scheme as the labels, so lines and labels share
        // one numbering per form.
        TheDivLineContainer.ID = "FormIndex_" + itemIndex.ToString();

        /* save these to getForm */
        TheDivLineContainer.Attributes.Add("FormIndex", itemIndex.ToString());
        // ItemType is the fixed "Line", not the encoded type, although LoadFormItems only calls
        // this for type "Line".
        TheDivLineContainer.Attributes.Add("ItemType", "Line");
        return TheDivLineContainer;

    }

    /// <summary>
    /// Builds a rectangle item as an empty div whose outline is an inset box shadow. This is the
    /// same shadow the framed labels use, so it adds nothing to the box size.
    /// </summary>
    public HtmlGenericControl BuildRectangleItem(MelveTor.ReportCardFormFormItem item, int itemIndex)
    {
        HtmlGenericControl TheDivRectangleContainer = new HtmlGenericControl("div");

        TheDivRectangleContainer.Style.Add("Height", (item.height * km).ToString() + "px");
        TheDivRectangleContainer.Style.Add("Width", (item.width * km).ToString() + "px");
        // Here HasBorder goes into the style collection rather than the attribute collection. It
        // therefore appears inside the style string, not as its own attribute as on labels.
        TheDivRectangleContainer.Style.Add("HasBorder", "1");
        TheDivRectangleContainer.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");/* For WebKit/Blink browsers */
        TheDivRectangleContainer.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");/* Firefox 3.6 and above; I think it is 3.0 and above, but I'm leaving this CSS in for 3.6+*/
        TheDivRectangleContainer.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");/* Firefox 4+ but not Safari or Chrome. See http://caniuse.com/multibackgrounds */
        // The rectangle's z-index of 1 keeps it below labels, which use 2, so text placed over a
        // box stays visible.
        TheDivRectangleContainer.Style.Add("z-index", "1");// (relative to mouse down-up)  
        TheDivRectangleContainer.Style.Add("runat", "server");
        TheDivRectangleContainer.Style.Add("position", "absolute");
        TheDivRectangleContainer.Style.Add("left", (item.left * km).ToString() + "px");
        TheDivRectangleContainer.Style.Add("top", (item.top * km).ToString() + "px");

        TheDivRectangleContainer.Attributes.Add("class", "draggable-item");

        // The ID follows the same FormIndex_ scheme, matching the FormIndex attribute set below.
        TheDivRectangleContainer.ID = "FormIndex_" + itemIndex.ToString();

        TheDivRectangleContainer.Style.Add("padding-left", "2px");
        TheDivRectangleContainer.Style.Add("padding-top", "2px");

        /* save these to getForm */
        TheDivRectangleContainer.Attributes.Add("FormIndex", itemIndex.ToString());
        // ItemType is the fixed "Rectangle".
        TheDivRectangleContainer.Attributes.Add("ItemType", "Rectangle");
        return TheDivRectangleContainer;

    }

    /// <summary>
    /// Builds an image or student photo item as a div with a background picture. background-size
    /// contain scales the whole picture to fit the box without cropping, and no-repeat keeps a
    /// single copy.
    /// </summary>
    public HtmlGenericControl BuildImageItem(MelveTor.ReportCardFormFormItem item, int itemIndex)
    {
        HtmlGenericControl TheDivImageContainer = new HtmlGenericControl("div");

        TheDivImageContainer.Style.Add("Height", (item.height * km).ToString() + "px");
        TheDivImageContainer.Style.Add("Width", (item.width * km).ToString() + "px");
        TheDivImageContainer.Style.Add("z-index", "1");// (relative to mouse down-up)  
        TheDivImageContainer.Style.Add("runat", "server");
        TheDivImageContainer.Style.Add("position", "absolute");
        TheDivImageContainer.Style.Add("left", (item.left * km).ToString() + "px");
        TheDivImageContainer.Style.Add("top", (item.top * km).ToString() + "px");
        TheDivImageContainer.Style.Add("background-size", "contain");
        TheDivImageContainer.Style.Add("background-repeat", "no-repeat");

        // For <<Image>>, a non-empty Text[0] is treated as the library file name. A null Text or
        // an empty name shows the no-image placeholder instead.
        if (item.type.Equals("<<Image>>"))
        {
            if (item.Text != null)
            {
                // ImageName keeps Text[0] as stored, even when it is empty, so the chosen file
                // name travels with the element.
                TheDivImageContainer.Attributes.Add("ImageName", item.Text[0].ToString());
                if (item.Text[0].ToString().Length > 0)
                {
                    // The file name becomes the File query parameter of GetImageLibFile on
                    // UploadedFiles.asmx, so the browser loads the picture from that service.
                    String imageURL = "../UploadedFiles.asmx/GetImageLibFile?File=" + item.Text[0].ToString();

                    TheDivImageContainer.Style.Add("background-image", "url('" + imageURL + "'");
                }
                else
                {
                    // An empty file name falls back to the same placeholder as a null Text array.
                    String imageURL = "../images/no-Image.jpg";

                    TheDivImageContainer.Style.Add("background-image", "url('" + imageURL + "'");
                }
            }
            else
            {
                String imageURL = "../images/no-Image.jpg";

                TheDivImageContainer.Style.Add("background-image", "url('" + imageURL + "'");

            }
        }
        else if (item.type.Equals("<<Student Photo>>"))
        {
            if (item.Text != null)
            {
                TheDivImageContainer.Attributes.Add("ImageName", item.Text[0].ToString());
            }
            String imageURL = "../images/NoStuPhoto.png";

            TheDivImageContainer.Style.Add("background-image", "url('" + imageURL + "'");

        }

        // Any type other than these two gets no background image. LoadFormItems only calls this
        // method for <<Image>> and <<Student Photo>>.
        TheDivImageContainer.Attributes.Add("class", "draggable-item");

        TheDivImageContainer.ID = "FormIndex_" + itemIndex.ToString();

        /* save these to getForm */
        TheDivImageContainer.Attributes.Add("FormIndex", itemIndex.ToString());
        // ItemType is the encoded type, for example &lt;&lt;Image&gt;&gt; for <<Image>>.
        TheDivImageContainer.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        return TheDivImageContainer;

    }

    /// <summary>
    /// An ASP.NET page method: it is static and can be called from client script, and its
    /// List&lt;Images&gt; result is serialized for the caller. EnableSession gives it access to
    /// session state.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<Images> LoadImages()
    {
        Images val_Image = new Images();
        List<Images> myImages = new List<Images>();
        string TheImageLibTable = "imagelibfiles";

        // Reads every row of the image library table, newest upload ID first. No filtering or
        // paging is done.
        DataTable dt_SelectImageList = DataAccess.RunSqlQuerywithDataTable("SELECT FileUploadID, FileName, UpdateDate FROM " + TheImageLibTable + " s ORDER BY s.FileUploadID DESC;");

        foreach (DataRow dr in dt_SelectImageList.Rows)
        {
            // Each row becomes one Images entry with only FileID and FileName filled. An empty
            // table gives an empty list.
            myImages.Add(new Images
            {
                /* use 'FileUploadID' column from the database to use in SQL DataAccess retrieve image files statements */
                FileID = dr["FileUploadID"].ToString(),
                FileName = dr["FileName"].ToString(),
            });
        }

        return myImages;

    }

    /* Type <<School Year>> */
    public Label BuildSchoolYearItem(MelveTor.ReportCardFormFormItem item, int itemIndex)
    {
        /******* Label settings ******/
        Label TheNewLabel = LabelItemFormSettings(item, itemIndex); // global text item layout settings

        // The school year comes from session, not from the item. A stored 2023 gives "2023-2024".
        // A missing session value converts to 0 and gives "0-1", and a non-numeric value throws.
        Int16 evalsSchoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        TheNewLabel.Text = Convert.ToString(evalsSchoolYear.ToString() + "-" + (Convert.ToInt16(Session["schoolSpecsYear"]) + 1).ToString());

        return TheNewLabel;

    }

    /* Type <<Test Name>> */
    public Label BuildTestNameItem(MelveTor.ReportCardFormFormItem item, int itemIndex)
    {
        /******* Label settings ******/
        Label TheNewLabel = LabelItemFormSettings(item, itemIndex); // global text item layout settings

        // Test names and groups are looked up in this fixed table.
        string TheTestCodesTable = "Static_TestCodes";

        /* <<Test Name>> SQL Statement */
        if (item.TestCategoryNum != null)
        {
            // The branch is entered when TestCategoryNum is set, but the row is found by TestID
            // alone. TestID is escaped with MySqlHelper.EscapeString and placed inside single
            // quotes, with a null ID becoming an empty string.
            DataTable dt_TestName = DataAccess.RunSqlQuerywithDataTable("SELECT TestID, CategoryNumber, TestName, TestGroup FROM " + TheTestCodesTable + " WHERE TestID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(item.TestID) ?? "") + "';");

            if (dt_TestName.Rows.Count > 0)
            {
                // <<Test Name>> shows the TestName column. Any other type, which from
                // LoadFormItems means <<Test Score>>, shows the group with a suffix, so group
                // "Math" gives "Math - Score".
                if (item.type.Equals("<<Test Name>>"))
                {
                    TheNewLabel.Text = dt_TestName.Rows[0]["TestName"].ToString();
                }
                else
                {
                    TheNewLabel.Text = dt_TestName.Rows[0]["TestGroup"].ToString() + " - Score";
                }

                // TestID and TestCategoryNum are copied from the database row, not from the item,
                // so they reflect what the table holds.
                TheNewLabel.Attributes.Add("TestID", dt_TestName.Rows[0]["TestID"].ToString());
                TheNewLabel.Attributes.Add("TestCategoryNum", dt_TestName.Rows[0]["CategoryNumber"].ToString());
            }
            else
            {
                // If no row matches, both attributes are still written as empty strings, so the
                // label always carries them.
                TheNewLabel.Attributes.Add("TestID", "");
                TheNewLabel.Attributes.Add("TestCategoryNum", "");
            }


        }
        else /* if empty(null) */
        {
            // When TestCategoryNum is null, no query runs, the label keeps the type text from
            // LabelItemFormSettings, and the test attributes are left empty.
            TheNewLabel.Attributes.Add("TestID", "");
            TheNewLabel.Attributes.Add("TestCategoryNum", "");
        }

        // The label is passed through BuildCourseColors, and whatever that method returns is the
        // label this method gives back.
        TheNewLabel = BuildCourseColors(TheNewLabel, item);

        return TheNewLabel;


    }

    /* Type <<Attendance>> */
    public Label BuildAttendanceItem(MelveTor.ReportCardFormFormItem item, int itemIndex)
    {
        /******* Label settings ******/
        Label TheNewLabel = LabelItemFormSettings(item, itemIndex); // global text item layout settings

        // When AbsenceChoice is set, the label shows the term and records the absence, excused and
        // term choices as attributes. ExcusedChoice and Term have ToString called on them, so they
        // must not be null in this case.
        if (item.AbsenceChoice != null)
        {
            TheNewLabel.Text = HttpUtility.HtmlEncode(item.Term);
            TheNewLabel.Attributes.Add("AbsenceChoice", item.AbsenceChoice.ToString());
            TheNewLabel.Attributes.Add("ExcusedChoice", item.ExcusedChoice.ToString());
            TheNewLabel.Attributes.Add("ItemTerm", item.Term.ToString());
            // FormIndex and ItemType are set again with the same values LabelItemFormSettings
            // already gave, so these lines leave them unchanged.
            TheNewLabel.Attributes.Add("FormIndex", itemIndex.ToString());
            TheNewLabel.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));

        }
        else
        {
            // Without an AbsenceChoice, the label shows the type placeholder and the three choice
            // attributes exist but are empty.
            TheNewLabel.Text = HttpUtility.HtmlEncode(item.type);
            TheNewLabel.Attributes.Add("AbsenceChoice", "");
            TheNewLabel.Attributes.Add("ExcusedChoice", "");
            TheNewLabel.Attributes.Add("ItemTerm", "");
            TheNewLabel.Attributes.Add("FormIndex", itemIndex.ToString());
            TheNewLabel.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        }

        return TheNewLabel;

    }

    //End - Control Declaration and Methods for Building Labels and Divs//
    //Drag and Drop Code - Build and load the items to the Drop Area//
    protected void LoadFormItems(MelveTor.ReportCardForm TheForm)
    {
        string benchmarksTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string standardsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");

        /* this puts on the form the items that were loaded from settings upon drag and release */
        if (TheForm.FormItems != null)
        {
            // The loop index becomes each element's FormIndex and ID suffix, so the order of
            // FormItems fixes the numbering. A null FormItems array adds nothing.
            for (int i = 0; i < TheForm.FormItems.Length; i++)
            {
                MelveTor.ReportCardFormFormItem val_FormItem = TheForm.FormItems[i];
                System.Web.UI.WebControls.Panel pnl = new System.Web.UI.WebControls.Panel();
                pnl.ID = "FormIndex_" + i.ToString();

                /* new form style */
                pnl.Style.Add("BorderColor", "Black");
                pnl.Style.Add("BorderWidth", "1px");
                pnl.Style.Add("runat", "server");
                pnl.Style.Add("position", "absolute");
                pnl.Style.Add("left", val_FormItem.left.ToString() + "px");
                pnl.Style.Add("top", val_FormItem.top.ToString() + "px");

                /* add the class for the new form domNode dragusable */
                pnl.CssClass = "draggable-item";

                /* the case of the text item.type string must match in Formsv2.js */
                if (val_FormItem.type.Equals("Text"))
                {
                    // A plain Text item goes through BuildTextItem, which also changes its stored
                    // Text[0] to the encoded display form.
                    droptarget.Controls.Add(BuildTextItem(val_FormItem, i));

                }
                //<<Honor Roll Status>>
                else if (val_FormItem.type.Equals("Honor Roll Status"))
                {
                    // Honor Roll Status reuses the text builder. Its ItemType is then set back to
                    // the raw type, replacing the "Text" that BuildTextItem wrote.
                    Label TheHonorRollLabel =BuildTextItem(val_FormItem, i);
                    TheHonorRollLabel.Attributes.Add("ItemType", val_FormItem.type);

                    droptarget.Controls.Add(TheHonorRollLabel);
                }
                //<<line>>
                else if (val_FormItem.type.Equals("Line"))
                {

                    // Lines, rectangles and images each have their own div builder and carry no
                    // text.
                    droptarget.Controls.Add(BuildLineItem(val_FormItem, i));
                }
                //<<Rectangle>>
                else if (val_FormItem.type.Equals("Rectangle"))
                {

                    droptarget.Controls.Add(BuildRectangleItem(val_FormItem, i));
                }
                //<<image>>
                else if (val_FormItem.type.Equals("<<Image>>"))
                {

                    droptarget.Controls.Add(BuildImageItem(val_FormItem, i));
                }
                //<<School Year>>
                else if (val_FormItem.type.Equals("<<School Year>>"))
                {

                    // <<School Year>> is built here as a plain label showing its type text, not
                    // through BuildSchoolYearItem, so the designer does not show the year span.
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));

                }
                //<<Student Photo>>
                else if (val_FormItem.type.Equals("<<Student Photo>>"))
                {
                    // The student photo shares the image builder, which picks the photo
                    // placeholder for this type.
                    droptarget.Controls.Add(BuildImageItem(val_FormItem, i));

                }
                else if (val_FormItem.type.Equals("<<Student ID>>"))
                {
                    // This and the following student field placeholders all become plain labels
                    // showing their own encoded type, for example <<Student ID>>.
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<Name (L,F)>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<Name (L,FM)>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<Grade>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<Sex>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<Locker>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<Bus #>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<Birth Date>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<Soc Sec #>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<ID #>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<State ID>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<Building #>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<Resident Dist>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<Advisor>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<Height>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("<<Weight>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (val_FormItem.type.Equals("Class"))
                {
                    // Class items go to BuildClassGrid, and this method adds no control for them
                    // itself.
                    BuildClassGrid(val_FormItem, i);
                }
                else if (val_FormItem.type.Equals("<<Advisor Email>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(val_FormItem, i));
                }
                else if (!val_FormItem.type.Equals("<<Benchmark>>") && !val_FormItem.type.Equals("<<Benchmark Result>>") && !val_FormItem.type.Equals("<<Benchmark Comment>>")
                    && !val_FormItem.type.Equals("<<Standard>>") && !val_FormItem.type.Equals("<<Standard Result>>") && !val_FormItem.type.Equals("<<Standard Comment>>")
                    && !val_FormItem.type.Equals("<<Course Name>>"))
                {
                    // This block is reached only by types other than the seven benchmark, standard
                    // and course-name types excluded above. Those seven types get no control in
                    // this method.
                    if (val_FormItem.type.Equals("<<Attendance>>"))
                    {
                        droptarget.Controls.Add(BuildAttendanceItem(val_FormItem, i));
                    }
                    else if (val_FormItem.type.Equals("<<Current Term (Long)>>"))
                    {
                        // Current-term items show fixed sample text in the designer in place of a
                        // real term: long, medium and short forms.
                        Label TheNewLabel = LabelItemFormSettings(val_FormItem, i); // global text item layout settings
                        TheNewLabel.Text = HttpUtility.HtmlEncode("<<Quarter X>>");
                        droptarget.Controls.Add(TheNewLabel);
                    }
                    else if (val_FormItem.type.Equals("<<Current Term (Med)>>"))
                    {
                        Label TheNewLabel = LabelItemFormSettings(val_FormItem, i); // global text item layout settings
                        TheNewLabel.Text = HttpUtility.HtmlEncode("<<Qtr X>>");
                        droptarget.Controls.Add(TheNewLabel);
                    }
                    else if (val_FormItem.type.Equals("<<Current Term (Short)>>"))
                    {
                        Label TheNewLabel = LabelItemFormSettings(val_FormItem, i); // global text item layout settings
                        TheNewLabel.Text = HttpUtility.HtmlEncode("<<QX>>");
                        droptarget.Controls.Add(TheNewLabel);

                    }
                    else if (val_FormItem.type.Equals("<<Test Name>>"))
                    {
                        // The test name label comes entirely from BuildTestNameItem, including its
                        // database lookup.
                        droptarget.Controls.Add(BuildTestNameItem(val_FormItem, i));
                    }
                    else if (val_FormItem.type.Equals("<<Test Score>>"))
                    {
                        // A test score adds two controls: the BuildTestNameItem label, showing the
                        // group with " - Score", and a second bare Label with no ID, position or
                        // styling.
                        Label TheNewLabel = new Label();
                        droptarget.Controls.Add(BuildTestNameItem(val_FormItem, i));

                        if (val_FormItem.TestID != null)
                        {
                            // When TestID is set, the second label's text is assigned to itself
                            // and stays empty.
                            TheNewLabel.Text = TheNewLabel.Text;
                        }
                        else /* if empty(null) */
                        {
                            // When TestID is null, the second label shows the <<Test Score>>
                            // placeholder and carries empty test attributes.
                            TheNewLabel.Text = HttpUtility.HtmlEncode("<<Test Score>>");
                            TheNewLabel.Attributes.Add("TestID", "");
                            TheNewLabel.Attributes.Add("TestCategoryNum", "");
                        }

                        droptarget.Controls.Add(TheNewLabel);
                    }
                    else if (val_FormItem.type.Contains("<<Custom Field "))
                    {
                        // The placeholder is used whenever the number cannot be found or the
                        // lookup fails.
                        string TheFieldText = "<<Custom Field>>";

                        int TheCustomFieldNum = 0;

                        string cleanFixFieldNum = val_FormItem.type;
                        // The field number is parsed only when the type starts with the prefix.
                        // For "<<Custom Field 7>>", stripping the prefix and the closing brackets
                        // leaves "7", so column 7's name is looked up.
                        if (cleanFixFieldNum.IndexOf("<<Custom Field ") == 0)
                        {
                            cleanFixFieldNum = cleanFixFieldNum.Replace("<<Custom Field ", "");
                            cleanFixFieldNum = cleanFixFieldNum.Replace(">>", "");

                            try
                            {
                                // A non-numeric remainder, such as "<<Custom Field x>>", throws
                                // here. The catch below then keeps the placeholder, and it also
                                // covers any failure inside the lookup.
                                TheCustomFieldNum = Convert.ToInt32(cleanFixFieldNum);

                                TheFieldText = GetCustomFieldName(TheCustomFieldNum);
                            }
                            catch
                            {
                                TheFieldText = "<<Custom Field>>";
                            }
                        }

                        // This new Label is replaced on the next line by the one
                        // LabelItemFormSettings returns, so only the shared settings and the field
                        // name remain.
                        Label TheNewLabel = new Label();
                        //create 'type' and assign it to 'TheNewLabel' for layout settings
                        TheNewLabel = LabelItemFormSettings(val_FormItem, i); // global item layout settings
                        TheNewLabel.Text = HttpUtility.HtmlEncode(TheFieldText);
                        droptarget.Controls.Add(TheNewLabel);
                    }
                    else if (val_FormItem.type.Contains("<<Health Custom Field "))
                    {
                        // Health custom fields follow the same parse-and-lookup path against the
                        // health tables. A type such as "<<Health Custom Field 3>>" does not
                        // contain "<<Custom Field ", so it never reaches the branch above.
                        string TheFieldText = "<<Health Custom Field>>";

                        int TheCustomFieldNum = 0;

                        string cleanFixFieldNum = val_FormItem.type;
                        if (cleanFixFieldNum.IndexOf("<<Health Custom Field ") == 0)
                        {
                            cleanFixFieldNum = cleanFixFieldNum.Replace("<<Health Custom Field ", "");
                            cleanFixFieldNum = cleanFixFieldNum.Replace(">>", "");

                            try
                            {
                                // As above, a parse or lookup failure leaves the health
                                // placeholder in place.
                                TheCustomFieldNum = Convert.ToInt32(cleanFixFieldNum);

                                TheFieldText = GetHealthCustomFieldName(TheCustomFieldNum);
                            }
                            catch
                            {
                                TheFieldText = "<<Health Custom Field>>";
                            }
                        }


                        Label TheNewLabel = new Label();
                        //create 'type' and assign it to 'TheNewLabel' for layout settings
                        TheNewLabel = LabelItemFormSettings(val_FormItem, i); // global item layout settings
                        TheNewLabel.Text = HttpUtility.HtmlEncode(TheFieldText);
                        droptarget.Controls.Add(TheNewLabel);

                    }
                    else
                    {
                        // Any remaining type shows its own encoded type text with the shared label
                        // settings.
                        Label TheNewLabel = new Label();
                        //create 'type' and assign it to 'TheNewLabel' for layout settings
                        TheNewLabel = LabelItemFormSettings(val_FormItem, i); // global item layout settings
                        droptarget.Controls.Add(TheNewLabel);
                    }

                }
            } //End-For //
        }

    }

    /* <<Custom Field #>> function*/
    protected string GetCustomFieldName(int fieldNum)
    {
        // Returns the column name of a custom field by number, or the placeholder when no row is
        // found.
        string TheCFReturnValue = "<<Custom Field>>";

        // The descriptions table name depends on the building, and the listing table name depends
        // on both year and building, as given by SqlTableDefinitions.
        string cleanParserCustomFields = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
        string existCustomFields = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");

        // The MySQL query joins descriptions (m) to listings (y) on CustomFieldNum. fieldNum is an
        // int, so only digits enter the SQL text. Rows are ordered current year first, then by
        // SortOrder and ColumnName.
        DataTable dt_FieldText = DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum " +
                                                                                                                                    ", m.Year " +
                                                                                                                                    ", m.ColumnName " +
                                                                                                                                    ", m.DataType " +
                                                                                                                                    ", (CASE WHEN m.DataType = 1 THEN 'Text' " +
                                                                                                                                    "WHEN m.DataType = 2 THEN 'Numeric' " +
                                                                                                                                    "WHEN m.DataType = 3 THEN 'Date' " +
                                                                                                                                    "ELSE '' " +
                                                                                                                                    "END) AS DataTypeDesc " +
                                                                                                                                    ", m.Length " +
                                                                                                                                    ", m.Permanence " +
                                                                                                                                    ", (CASE WHEN m.Permanence = 1 THEN 'Year-specific' " +
                                                                                                                                    "WHEN m.Permanence = 2 THEN 'Year-independent' " +
                                                                                                                                    "ELSE '' " +
                                                                                                                                    "END) AS PermanenceDesc " +
                                                                                                                                    ", DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateMaster " +
                                                                                                                                    ", y.IsCurrentYear " +
                                                                                                                                    ", y.SortOrder " +
                                                                                                                                    ", DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly " +
                                                                                                                                    "FROM " + cleanParserCustomFields + " m " +
                                                                                                                                    "JOIN " + existCustomFields + " y ON m.CustomFieldNum = y.CustomFieldNum " +
                                                                                                                                    "WHERE m.CustomFieldNum = " + fieldNum.ToString() + " " +
                                                                                                                                    "ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");

        if (dt_FieldText.Rows.Count > 0)
        {
            // Only the first row's ColumnName is used, so a current-year row wins when one exists.
            // The other selected columns do not affect the result.
            TheCFReturnValue = dt_FieldText.Rows[0]["ColumnName"].ToString();
        }
        return TheCFReturnValue;

    }

    /* <<Health Custom Field #>> function*/
    protected string GetHealthCustomFieldName(int fieldNum)
    {
        // Same lookup as GetCustomFieldName, against the health custom field tables and with its
        // own placeholder.
        string TheCFReturnValue = "<<Health Custom Field>>";

        string healthcleanParserCustomFields = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string healthexistCustomFields = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");

        DataTable dt_FieldText = DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum " +
                                                                                                                                    ", m.Year " +
                                                                                                                                    ", m.ColumnName " +
                                                                                                                                    ", m.DataType " +
                                                                                                                                    ", (CASE WHEN m.DataType = 1 THEN 'Text' " +
                                                                                                                                    "WHEN m.DataType = 2 THEN 'Numeric' " +
                                                                                                                                    "WHEN m.DataType = 3 THEN 'Date' " +
                                                                                                                                    "ELSE '' " +
                                                                                                                                    "END) AS DataTypeDesc " +
                                                                                                                                    ", m.Length " +
                                                                                                                                    ", m.Permanence " +
                                                                                                                                    ", (CASE WHEN m.Permanence = 1 THEN 'Year-specific' " +
                                                                                                                                    "WHEN m.Permanence = 2 THEN 'Year-independent' " +
                                                                                                                                    "ELSE '' " +
                                                                                                                                    "END) AS PermanenceDesc " +
                                                                                                                                    ", DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateMaster " +
                                                                                                                                    ", y.IsCurrentYear " +
                                                                                                                                    ", y.SortOrder " +
                                                                                                                                    ", DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly " +
                                                                                                                                    "FROM " + healthcleanParserCustomFields + " m " +
                                                                                                                                    "JOIN " + healthexistCustomFields + " y ON m.CustomFieldNum = y.CustomFieldNum " +
                                                                                                                                    "WHERE m.CustomFieldNum = " + fieldNum.ToString() + " " +
                                                                                                                                    "ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");

        // When there are no matching rows, the health placeholder is returned unchanged.
        if (dt_FieldText.Rows.Count > 0)
        {
            TheCFReturnValue = dt_FieldText.Rows[0]["ColumnName"].ToString();
        }
        return TheCFReturnValue;

    }

    /* This restores the page size settings from the DB */
    protected void LoadPageSettings(MelveTor.ReportCardForm TheForm)
    {
        //page attributes
        chk_IncludeMailing.Visible = true;

        // A null FormSize falls to the final else, which applies Letter Portrait and writes those
        // defaults back into TheForm.
        if (TheForm.FormSize != null)
        {
            // For Letter, any orientation other than "Landscape", such as "Portrait", is treated
            // as portrait. The container is 792 times km plus 1.5 high and 612 times km plus 1.5
            // wide, for example 793.5px by 613.5px when km is 1.
            if (TheForm.FormSize.Equals("Letter"))
            {
                if (TheForm.PageOrientation != null)
                {
                    if (!TheForm.PageOrientation.Equals("Landscape"))
                    {
                        /* added values - update CSS file for dropdiv to match slider (formsv2.js) default selection */
                        // if portrait, remove landscape class
                        rbl_Orientation.SelectedValue = TheForm.PageOrientation;
                        // The selectors are set only in branches where the form carries an
                        // orientation. When the orientation is null, the container is sized but
                        // the selectors keep their current values.
                        rlb_FormSize.SelectedValue = TheForm.FormSize;

                        // Removing the class before adding it leaves exactly one droptarget size
                        // class on the container.
                        droptarget.Attributes.Remove("class");
                        droptarget.Attributes.Add("class", "droptargetLetter");
                        droptarget.Style.Add("Height", ((792 * km) + 1.5).ToString() + "px");
                        droptarget.Style.Add("width", ((612 * km) + 1.5).ToString() + "px");
                    }
                    else
                    {
                        /* added values - update CSS file for dropdiv to match slider (formsv2.js) default selection */
                        rbl_Orientation.SelectedValue = TheForm.PageOrientation;
                        rlb_FormSize.SelectedValue = TheForm.FormSize;
                        // Adjust form layout for landscape
                        droptarget.Attributes.Remove("class");
                        droptarget.Attributes.Add("class", "droptargetLetterLandscape");

                        droptarget.Style.Add("Height", ((612 * km) + 1.5).ToString() + "px");
                        droptarget.Style.Add("width", ((792 * km) + 1.5).ToString() + "px");

                        // Remove Mailing Label if not portrait
                        TheForm.MailingLabel = null;
                        // Landscape clears MailingLabel on the form object and hides the checkbox,
                        // so the mailing block below is skipped and the checkbox is set to
                        // unchecked.
                        chk_IncludeMailing.Visible = false;

                    }
                } // defaults to portrait
                else
                {
                    droptarget.Attributes.Remove("class");
                    droptarget.Attributes.Add("class", "droptargetLetter");
                    droptarget.Style.Add("Height", ((792 * km) + 1.5).ToString() + "px");
                    droptarget.Style.Add("width", ((612 * km) + 1.5).ToString() + "px");
                }
            }
            else if (TheForm.FormSize.Equals("Legal"))
            {
                if (TheForm.PageOrientation != null)
                {
                    if (!TheForm.PageOrientation.Equals("Landscape"))
                    {
                        /* added values - update CSS file for dropdiv to match slider (formsv2.js) default selection */
                        // if portrait, remove landscape class
                        rbl_Orientation.SelectedValue = TheForm.PageOrientation;
                        rlb_FormSize.SelectedValue = TheForm.FormSize;

                        droptarget.Attributes.Remove("class");
                        droptarget.Attributes.Add("class", "droptargetLegal");
                        droptarget.Style.Add("Height", ((1008 * km) + 1.5).ToString() + "px");
                        droptarget.Style.Add("width", ((612 * km) + 1.5).ToString() + "px");
                    }
                    else
                    {
                        /* added values - update CSS file for dropdiv to match slider (formsv2.js) default selection */
                        rbl_Orientation.SelectedValue = TheForm.PageOrientation;
                        rlb_FormSize.SelectedValue = TheForm.FormSize;
                        // Adjust form layout for landscape
                        droptarget.Attributes.Remove("class");
                        // Legal landscape swaps the two sides, giving a container 1008 times km
                        // plus 1.5 wide and 612 times km plus 1.5 high.
                        droptarget.Attributes.Add("class", "droptargetLegalLandscape");
                        droptarget.Style.Add("Height", ((612 * km) + 1.5).ToString() + "px");
                        droptarget.Style.Add("width", ((1008 * km) + 1.5).ToString() + "px");

                        // Remove Mailing Label if not portrait
                        TheForm.MailingLabel = null;
                        chk_IncludeMailing.Visible = false;

                    }
                } // defaults to portrait
                else
                {
                    droptarget.Attributes.Remove("class");
                    droptarget.Attributes.Add("class", "droptargetLegal");
                    droptarget.Style.Add("Height", ((1008 * km) + 1.5).ToString() + "px");
                    droptarget.Style.Add("width", ((612 * km) + 1.5).ToString() + "px");
                }
            }
            else // default - set to Letter Portrait
            {
                // Any other FormSize string is drawn as Letter Portrait, but here neither the
                // selectors nor TheForm are changed.
                droptarget.Attributes.Remove("class");
                droptarget.Attributes.Add("class", "droptargetLetter");
                droptarget.Style.Add("Height", ((792 * km) + 1.5).ToString() + "px");
                droptarget.Style.Add("width", ((612 * km) + 1.5).ToString() + "px");
            }
        } // defaults to portrait
        else
        {

            // With no stored size, the selectors are set to Letter and Portrait first, so that the
            // two lines at the end can copy those values back into TheForm.
            rbl_Orientation.SelectedValue = "Portrait";
            rlb_FormSize.SelectedValue = "Letter";
            droptarget.Attributes.Remove("class");
            droptarget.Attributes.Add("class", "droptargetLetter");
            droptarget.Style.Add("Height", ((792 * km) + 1.5).ToString() + "px");
            droptarget.Style.Add("width", ((612 * km) + 1.5).ToString() + "px");
            // Writing the defaults into TheForm means code that uses this form object afterwards
            // sees Letter and Portrait instead of null.
            TheForm.FormSize=rlb_FormSize.SelectedValue.ToString();
            TheForm.PageOrientation=rbl_Orientation.SelectedValue.ToString();
        }

        // The mailing label copies most of LabelItemFormSettings inline, but it differs: it has no
        // FormIndex attribute, no draggable-item class, no word-wrap rules and no 2px padding.
        if (TheForm.MailingLabel != null)
                {
                    chk_IncludeMailing.Checked = true;

                    Label TheNewLabel = new Label();

                    /******* Label settings ******/
                    TheNewLabel.Font.Name = ("'" + FormsSettings.Determine_Font(TheForm.MailingLabel.fontFamily) + "'");
                    // Font size, position and size are each converted with Convert.ToInt16 before
                    // scaling, so each stored value must convert to a 16-bit integer. For example,
                    // a font size of "12" becomes 12 before the multiplication by km.
                    TheNewLabel.Style.Add("font-size", ((Convert.ToInt16(TheForm.MailingLabel.fontPtSize)) * km).ToString() + "px");
                    TheNewLabel.Style.Add("overflow", "hidden");
                    TheNewLabel.Style.Add("letter-spacing", "0px");
                    TheNewLabel.Style.Add("z-index", "2");// (relative to mouse down-up) 

                    /* check for empty item bold, italic, underline flags*/
                    if ("Y".Equals(TheForm.MailingLabel.fontStyleBold, StringComparison.OrdinalIgnoreCase)) { TheNewLabel.Font.Bold = true; } else { TheNewLabel.Font.Bold = false; }
                    if ("Y".Equals(TheForm.MailingLabel.fontStyleItalic, StringComparison.OrdinalIgnoreCase)) { TheNewLabel.Font.Italic = true; } else { TheNewLabel.Font.Italic = false; }
                    if ("Y".Equals(TheForm.MailingLabel.fontStyleUnderline, StringComparison.OrdinalIgnoreCase)) { TheNewLabel.Font.Underline = true; } else { TheNewLabel.Font.Underline = false; }

                    TheNewLabel.ForeColor = Color.Black; // set default text color to black
                    // As in LabelItemFormSettings, the frame test is case-sensitive, and HasBorder
                    // is written in both branches.
                    if ("Y".Equals(TheForm.MailingLabel.frame))
                    {
                        TheNewLabel.Attributes.Add("HasBorder", "1");
                        TheNewLabel.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000"); /* For WebKit/Blink browsers */
                        TheNewLabel.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");/* Firefox 3.6 and above; I think it is 3.0 and above, but I'm leaving this CSS in for 3.6+*/
                        TheNewLabel.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");/* Firefox 4+ but not Safari or Chrome. See http://caniuse.com/multibackgrounds */
                    } else {
                        TheNewLabel.Attributes.Add("HasBorder", "0");
                    }
                    /******* Dropped item settings ******/
                    /* setting all units to pixels for form item size for the time being..
                    * will likely eventually convert this to a setting to use the non-responsive pixels
                    * or use responsive sizing of fractional units
                    */
                    TheNewLabel.Style.Add("padding", "0px");
                    TheNewLabel.Style.Add("vertical-align", "text-bottom");
                    TheNewLabel.Style.Add("runat", "server");
                    TheNewLabel.Style.Add("position", "absolute");
                    // Left and top are converted to Int16 and scaled by km, placing the mailing
                    // block absolutely in the same way as the other items.
                    TheNewLabel.Style.Add("left", (Convert.ToInt16(TheForm.MailingLabel.left) * km).ToString() + "px");
                    TheNewLabel.Style.Add("top", (Convert.ToInt16(TheForm.MailingLabel.top) * km).ToString() + "px");
                    TheNewLabel.Style.Add("height", (Convert.ToInt16(TheForm.MailingLabel.height) * km).ToString() + "px");
                    TheNewLabel.Style.Add("Width", (Convert.ToInt16(TheForm.MailingLabel.width) * km).ToString() + "px");

                    // The fixed ID FormIndex_Mailing stays clear of the numbered FormIndex_ IDs of
                    // the form items.
                    TheNewLabel.ID = "FormIndex_Mailing";
                    // The label shows the encoded mailing label type, so any angle brackets in it
                    // display literally.
                    TheNewLabel.Text = HttpUtility.HtmlEncode(TheForm.MailingLabel.type);

                    /* save these to getForm */
                    TheNewLabel.Attributes.Add("ItemType", HttpUtility.HtmlEncode(TheForm.MailingLabel.type));

                    // The mailing label goes into droptarget alongside the form items.
                    droptarget.Controls.Add(TheNewLabel);
                }
                else
                {
                    // With no mailing label, including the landscape case, the checkbox is
                    // unchecked.
                    chk_IncludeMailing.Checked = false;

                }
        // Both update panels are asked to re-render in the current request, so the new container
        // size, selector values and mailing label reach the browser on a partial postback.
        update_formsettings.Update();
        update_panel_DropArea.Update();
    }
}
