/*
 * Turns the class-level part of a report card form into absolutely positioned, draggable controls
 * inside droptarget. BuildClassGrid walks a form item's ClassItems, strips any parenthesised
 * suffix from each item's type and picks a builder for it: a bordered div for BOX, a
 * background-image div for LINE, and a Label for every other type. Every Label starts from
 * LabelItemClassFormSettings, which sets font, alignment, border, size and position; the calling
 * branch or builder then replaces the text and adds its own attributes. Each control gets an ID
 * and FormIndex, ClassItemIndex and ClassGroupID attributes that tie it back to its form item and
 * its position in ClassItems. Every size, position and font size is multiplied by km before it is
 * written out as pixels.
 */
using ZENRETIXClasses;
using MelveTor;
using BririVio;
using BririVio.Utility;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Design_Report_Card_Forms : System.Web.UI.Page
{
    /// <summary>
    /// Adds one control to droptarget for each entry in classItem.ClassItems, as a side effect. It
    /// returns only the div built for the last BOX entry, so callers that need the other controls
    /// must read them from droptarget. itemIndex identifies the form item and appears in every
    /// generated ID and FormIndex attribute.
    /// </summary>
    public HtmlGenericControl BuildClassGrid(MelveTor.ReportCardFormFormItem classItem, int itemIndex)
    {
        // This placeholder is returned unchanged when no entry is a BOX. It is never added to the
        // page.
        HtmlGenericControl divDragFrom = new HtmlGenericControl();
        // The group ID is converted once and stamped on every control built from this form item,
        // so all of them share the same ClassGroupID attribute value.
        string classGroupID = classItem.ClassGroupID.ToString();

        // Nothing is rendered unless the first entry's raw type is exactly "BOX". The check runs
        // before suffix stripping, so a first type of "BOX (1)" skips the whole group. An empty
        // ClassItems array makes this index throw IndexOutOfRangeException.
        if (classItem.ClassItems[0].type.Equals("BOX"))
        {
            // g is the entry's position in ClassItems. It goes into each control's ID and
            // ClassItemIndex attribute and is also passed to the builders as their itemIndex.
            for (int g = 0; g < classItem.ClassItems.Length; g++)
            {
                MelveTor.ReportCardFormFormClassItemsClassFormItem item = classItem.ClassItems[g];
                string itemType = "";
                // Only the first opening parenthesis counts. "Q1Grade (Fall)" gives parenPos 8,
                // and the branch below cuts it to "Q1Grade".
                int parenPos = item.type.IndexOf('(');
                if (parenPos >= 0)
                {
                    // Trim drops the space that usually sits before the parenthesis, so "Teacher
                    // (Homeroom)" becomes "Teacher" and matches its branch.
                    itemType = item.type.Substring(0, parenPos).Trim();
                }
                else
                {
                    // A type without a parenthesis is used as is and is not trimmed. "BOX " with a
                    // trailing space would match no branch and fall through to the default label.
                    itemType = item.type;
                }

                // string.Equals(string) is an ordinal, case-sensitive comparison. "box" or "Box"
                // is not treated as a BOX and ends up as a default label.
                if (itemType.Equals("BOX") == true)
                {
                    // Each BOX replaces divDragFrom, which is why only the last box reaches the
                    // caller.
                    divDragFrom = new HtmlGenericControl("div");
                    // Height and width are stored unscaled on the item and multiplied by km here.
                    // For example, a height of 40 with km equal to 2 is written as "80px".
                    divDragFrom.Style.Add("Height", (item.height * km).ToString() + "px");
                    divDragFrom.Style.Add("Width", (item.width * km).ToString() + "px");
                    divDragFrom.Style.Add("HasBorder", "1");
                    // An inset shadow of 1px with no blur draws a one-pixel black outline inside
                    // the box. Unlike a border, it does not add to the rendered width or height.
                    divDragFrom.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
                    divDragFrom.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
                    divDragFrom.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
                    // Boxes sit at z-index 1, below labels at z-index 2, so text placed over a box
                    // stays visible.
                    divDragFrom.Style.Add("z-index", "1");
                    divDragFrom.Style.Add("runat", "server");
                    // Absolute positioning places left and top relative to the nearest positioned
                    // ancestor, so these offsets are form coordinates multiplied by km, not
                    // document coordinates.
                    divDragFrom.Style.Add("position", "absolute");
                    divDragFrom.Style.Add("left", (item.left * km).ToString() + "px");
                    divDragFrom.Style.Add("top", (item.top * km).ToString() + "px");
                    // Every control this code builds gets the same class, whatever its type.
                    divDragFrom.Attributes.Add("class", "draggable-item");
                    // Every branch uses the same ID pattern. A form index of 3 and entry 5 give
                    // "FormIndex_Class_classItemNum_3_Item_5", which is unique as long as form
                    // indexes are unique.
                    divDragFrom.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    divDragFrom.Attributes.Add("FormIndex", itemIndex.ToString());
                    divDragFrom.Attributes.Add("ClassItemIndex", g.ToString());
                    divDragFrom.Attributes.Add("ClassGroupID", classGroupID);
                    divDragFrom.Style.Add("padding-left", "2px");
                    divDragFrom.Style.Add("padding-top", "2px");
                    // Only boxes carry this extra attribute, which repeats the form index under a
                    // second name.
                    divDragFrom.Attributes.Add("FormIndex_Class_", itemIndex.ToString());
                    // Boxes are tagged "Rectangle" and lines are tagged "Line". Labels instead get
                    // their encoded item type from LabelItemClassFormSettings.
                    divDragFrom.Attributes.Add("ItemType", "Rectangle");
                    // Controls are appended in ClassItems order, so a later entry comes later in
                    // the markup. Between controls with the same z-index, the later one paints on
                    // top.
                    droptarget.Controls.Add(divDragFrom);
                }
                else if (itemType.Equals("Course Name") == true) {
                    // Course Name gets no text override, so it keeps the "<<type>>" placeholder
                    // set by LabelItemClassFormSettings.
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("Teacher") == true)
                {
                    // Teacher also keeps the "<<type>>" placeholder. The branch does the same as
                    // the default branch at the end of this chain.
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("Q1Grade") == true) {
                    // Grade branches swap the placeholder for a short code that fits a small cell:
                    // "Q1Grade" shows "Q1". The original type is still in the ItemType attribute.
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "Q1";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("Q2Grade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "Q2";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("S1ExGrade") == true)
                {
                    // Types with "Ex" before "Grade" show the period followed by "E". S1ExGrade
                    // shows "S1E", and T2ExGrade shows "T2E".
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "S1E";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("S1Grade") == true)
                {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "S1";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("Q3Grade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "Q3";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("Q4Grade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "Q4";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("S2ExGrade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "S2E";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("S2Grade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "S2";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("YrExGrade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    // The year types follow the same rule: YrExGrade shows "YrE" and YrGrade shows
                    // "Yr".
                    lblDragTo.Text = "YrE";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("YrGrade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "Yr";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("Comment") == true) {
                    // Comment keeps its "<<type>>" placeholder text, like Course Name and Teacher.
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("H1Grade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "H1";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("H2Grade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "H2";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("T1ExGrade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "T1E";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("T1Grade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "T1";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("H3Grade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "H3";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("H4Grade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "H4";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("T2ExGrade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "T2E";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("T2Grade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "T2";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("H5Grade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "H5";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("H6Grade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "H6";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("T3ExGrade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "T3E";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("T3Grade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "T3";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("SmrGrade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    // SmrGrade shows "Smr" and SmrExGrade shows "SmrE", using the same short-code
                    // rule as the other periods.
                    lblDragTo.Text = "Smr";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("SmrExGrade") == true) {
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.Text = "SmrE";
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("BEN_RESULT") == true)
                {
                    // The benchmark and standard builders get g as their itemIndex, so any
                    // FormIndex they set holds the entry's position. This branch then stamps the
                    // form index and group attributes the same way as every other branch.
                    Label lblDragTo = BuildClassBenchmarkResultItem(item, g);
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("BEN_COMMENT") == true)
                {
                    Label lblDragTo = BuildClassBenchmarkCommentItem(item, g);
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("STD_RESULT") == true)
                {
                    Label lblDragTo = BuildClassStandardResultItem(item, g);
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
                else if (itemType.Equals("STD_COMMENT") == true)
                {
                    // Standard comments go through their own builder so they carry the standard ID
                    // attributes as well as the shared ones.
                    Label lblDragTo = BuildClassStandardCommentItem(item, g);
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                } else if (itemType.Equals("LINE") == true) {
                    // LINE is the only non-BOX type that becomes a div rather than a Label. The
                    // builder sets no ID or index attributes, so this branch adds them.
                    HtmlGenericControl lnItem = BuildClassLineItem(item, g);
                    lnItem.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lnItem.Attributes.Add("FormIndex", itemIndex.ToString());
                    lnItem.Attributes.Add("ClassItemIndex", g.ToString());
                    lnItem.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lnItem);
                }
                else {
                    // Any type not listed above, including an empty one, falls through to a plain
                    // label showing "<<type>>". Adding a new type therefore never throws here; it
                    // just renders as a placeholder.
                    Label lblDragTo = LabelItemClassFormSettings(item, g);
                    lblDragTo.ID = "FormIndex_Class_classItemNum_" + itemIndex.ToString() + "_Item_" + g.ToString();
                    lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
                    lblDragTo.Attributes.Add("ClassItemIndex", g.ToString());
                    lblDragTo.Attributes.Add("ClassGroupID", classGroupID);

                    droptarget.Controls.Add(lblDragTo);
                }
            }
        }

        // This is the last BOX div if any entry was a BOX, otherwise the unattached placeholder
        // created at the top.
        return divDragFrom;
    }
    /// <summary>
    /// Builds a label for a standard result entry. An entry with a SubjectAreaID is bound to a
    /// standard: it shows its term and carries the standard's IDs. An entry without one shows its
    /// type and gets empty attributes under the same names, so both cases expose the same attribute
    /// set.
    /// </summary>
    public Label BuildClassStandardResultItem(MelveTor.ReportCardFormFormClassItemsClassFormItem item, int itemIndex)
    {
        Label lblDragTo = LabelItemClassFormSettings(item, itemIndex);
        // SubjectAreaID decides which branch runs. StandardID, StandardInstanceID, Term and Style
        // are then read without their own null checks, and ToString on a null one throws
        // NullReferenceException.
        if (item.SubjectAreaID != null)
        {
            // This text is temporary; the Style test below always sets the final text.
            lblDragTo.Text = item.Term.ToString();
            lblDragTo.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
            lblDragTo.Attributes.Add("StandardID", item.StandardID.ToString());
            lblDragTo.Attributes.Add("StandardInstanceID", item.StandardInstanceID.ToString());
            lblDragTo.Attributes.Add("ItemTerm", item.Term.ToString());
            // ItemStyle is always "ResultID" in the bound branch, whatever item.Style holds. The
            // item's own Style only affects the displayed text.
            lblDragTo.Attributes.Add("ItemStyle", "ResultID");
            lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
            lblDragTo.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
            // An item.Style of "ResultID" shows the bare term, for example "Q1". Any other style
            // puts a marker before the term.
            if (!item.Style.ToString().Equals("ResultID"))
            {
                // The marker is an HTML numeric character reference. Label writes Text without
                // encoding, so the browser shows it as a single character rather than the literal
                // digits.
                lblDragTo.Text = "&#9712;" + item.Term.ToString();
            }
            else
            {
                lblDragTo.Text = item.Term.ToString();
            }
        }
        else
        {
            // The unbound label shows its type HTML-encoded, because Label writes Text into the
            // markup as is.
            lblDragTo.Text = HttpUtility.HtmlEncode(item.type);
            // Empty values keep the attribute names present, so reading SubjectAreaID on any
            // result label gives an empty string rather than nothing.
            lblDragTo.Attributes.Add("SubjectAreaID", "");
            lblDragTo.Attributes.Add("StandardID", "");
            lblDragTo.Attributes.Add("StandardInstanceID", "");
            lblDragTo.Attributes.Add("ItemTerm", "");
            lblDragTo.Attributes.Add("ItemStyle", "");
            lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
            lblDragTo.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        }
        // The returned label replaces the local one. Any text or attributes set above survive only
        // if BuildStandardColors keeps them.
        lblDragTo = BuildStandardColors(lblDragTo, item);

        return lblDragTo;
    }

    /// <summary>
    /// Same as BuildClassStandardResultItem except for the text. A bound entry shows its term
    /// followed by " Standard Comment", and no marker is ever added.
    /// </summary>
    public Label BuildClassStandardCommentItem(MelveTor.ReportCardFormFormClassItemsClassFormItem item, int itemIndex)
    {
        Label lblDragTo = LabelItemClassFormSettings(item, itemIndex);
        if (item.SubjectAreaID != null)
        {
            // Term is joined by string concatenation: a term of "Q2" gives "Q2 Standard Comment".
            // Term is converted again by ToString for ItemTerm on the next lines.
            lblDragTo.Text = item.Term + " Standard Comment";
            lblDragTo.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
            lblDragTo.Attributes.Add("StandardID", item.StandardID.ToString());
            lblDragTo.Attributes.Add("StandardInstanceID", item.StandardInstanceID.ToString());
            lblDragTo.Attributes.Add("ItemTerm", item.Term.ToString());
            lblDragTo.Attributes.Add("ItemStyle", "ResultID");
            lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
            lblDragTo.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        }
        else
        {
            lblDragTo.Text = HttpUtility.HtmlEncode(item.type);
            lblDragTo.Attributes.Add("SubjectAreaID", "");
            lblDragTo.Attributes.Add("StandardID", "");
            lblDragTo.Attributes.Add("StandardInstanceID", "");
            lblDragTo.Attributes.Add("ItemTerm", "");
            lblDragTo.Attributes.Add("ItemStyle", "");
            lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
            lblDragTo.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        }
        // Comment labels are coloured by the same BuildStandardColors call as result labels.
        lblDragTo = BuildStandardColors(lblDragTo, item);

        return lblDragTo;
    }

    /// <summary>
    /// Builds a label for a benchmark result entry. It mirrors the standard result builder and adds
    /// BenchmarkGroupID, BenchmarkID and BenchmarkInstanceID attributes, with empty values when the
    /// entry is unbound.
    /// </summary>
    public Label BuildClassBenchmarkResultItem(MelveTor.ReportCardFormFormClassItemsClassFormItem item, int itemIndex)
    {
        string resultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");

        //2019-02-03 FL-559 Issue with Benchmarks being mapped to sections vs students
        Label lblDragTo = LabelItemClassFormSettings(item, itemIndex);
        // As with standards, a non-null SubjectAreaID is the only check. The benchmark IDs below
        // must then be non-null for their ToString calls to succeed.
        if (item.SubjectAreaID != null)
        {
            lblDragTo.Text = item.Term.ToString();
            lblDragTo.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
            lblDragTo.Attributes.Add("StandardID", item.StandardID.ToString());
            // The benchmark attributes come after the standard ones, so a bound benchmark label
            // carries both its standard's IDs and its own.
            lblDragTo.Attributes.Add("BenchmarkGroupID", item.BenchmarkGroupID.ToString());
            lblDragTo.Attributes.Add("BenchmarkID", item.BenchmarkID.ToString());
            lblDragTo.Attributes.Add("BenchmarkInstanceID", item.BenchmarkInstanceID.ToString());
            lblDragTo.Attributes.Add("ItemTerm", item.Term.ToString());
            lblDragTo.Attributes.Add("ItemStyle", "ResultID");
            lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
            lblDragTo.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
            // item.Style works here as in the standard result builder: only the exact value
            // "ResultID" shows the bare term without the marker.
            if (!item.Style.ToString().Equals("ResultID"))
            {
                lblDragTo.Text = "&#9712;" + item.Term.ToString();
            }
            else
            {
                lblDragTo.Text = item.Term.ToString();
            }
        }
        else
        {
            // The unbound benchmark label shows its encoded type and gets all five ID attributes
            // as empty strings.
            lblDragTo.Text = HttpUtility.HtmlEncode(item.type);
            lblDragTo.Attributes.Add("SubjectAreaID", "");
            lblDragTo.Attributes.Add("StandardID", "");
            lblDragTo.Attributes.Add("BenchmarkGroupID", "");
            lblDragTo.Attributes.Add("BenchmarkID", "");
            lblDragTo.Attributes.Add("BenchmarkInstanceID", "");
            lblDragTo.Attributes.Add("ItemTerm", "");
            lblDragTo.Attributes.Add("ItemStyle", "");
            lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
            lblDragTo.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        }
        // Benchmark labels get their colours from BuildBenchmarkColors instead of
        // BuildStandardColors, and that call's return value becomes the label.
        lblDragTo = BuildBenchmarkColors(lblDragTo, item);

        return lblDragTo;
    }

    /// <summary>
    /// Builds the label for a benchmark comment entry. It carries the same attributes as a
    /// benchmark result, shows its term followed by " Benchmark Comment", and has no marker logic.
    /// </summary>
    public Label BuildClassBenchmarkCommentItem(MelveTor.ReportCardFormFormClassItemsClassFormItem item, int itemIndex)
    {
        Label lblDragTo = LabelItemClassFormSettings(item, itemIndex);
        if (item.SubjectAreaID != null)
        {
            // A bound entry with term "T1" shows "T1 Benchmark Comment". An unbound entry falls to
            // its encoded type below.
            lblDragTo.Text = item.Term + " Benchmark Comment";
            lblDragTo.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
            lblDragTo.Attributes.Add("StandardID", item.StandardID.ToString());
            lblDragTo.Attributes.Add("BenchmarkGroupID", item.BenchmarkGroupID.ToString());
            lblDragTo.Attributes.Add("BenchmarkID", item.BenchmarkID.ToString());
            lblDragTo.Attributes.Add("BenchmarkInstanceID", item.BenchmarkInstanceID.ToString());
            lblDragTo.Attributes.Add("ItemTerm", item.Term.ToString());
            lblDragTo.Attributes.Add("ItemStyle", "ResultID");
            lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
            lblDragTo.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        }
        else
        {
            lblDragTo.Text = HttpUtility.HtmlEncode(item.type);
            lblDragTo.Attributes.Add("SubjectAreaID", "");
            lblDragTo.Attributes.Add("StandardID", "");
            lblDragTo.Attributes.Add("BenchmarkGroupID", "");
            lblDragTo.Attributes.Add("BenchmarkID", "");
            lblDragTo.Attributes.Add("BenchmarkInstanceID", "");
            lblDragTo.Attributes.Add("ItemTerm", "");
            lblDragTo.Attributes.Add("ItemStyle", "");
            lblDragTo.Attributes.Add("FormIndex", itemIndex.ToString());
            lblDragTo.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        }
        // Comment and result benchmark labels share the same colour step.
        lblDragTo = BuildBenchmarkColors(lblDragTo, item);

        return lblDragTo;
    }

    /// <summary>
    /// Builds the div for a LINE entry. It gets the same km-multiplied size and position as a BOX
    /// but no outline, and the caller sets its ID and index attributes.
    /// </summary>
    public HtmlGenericControl BuildClassLineItem(MelveTor.ReportCardFormFormClassItemsClassFormItem item, int itemIndex) {
        HtmlGenericControl ln = new HtmlGenericControl("div");
        // The line's look comes from a tiled image at a path relative to the page. Its width and
        // height decide how much of the tile shows, so a thin, wide div draws a horizontal line.
        ln.Style.Add("background-image", "url('../images/lineImage.jpg')");
        ln.Style.Add("background-repeat", "repeat");
        ln.Style.Add("Height", (item.height * km).ToString() + "px");
        ln.Style.Add("Width", (item.width * km).ToString() + "px");
        // Lines share z-index 1 with boxes and stay under labels.
        ln.Style.Add("z-index", "1");
        ln.Style.Add("runat", "server");
        ln.Style.Add("position", "absolute");
        ln.Style.Add("left", (item.left * km).ToString() + "px");
        ln.Style.Add("top", (item.top * km).ToString() + "px");
        ln.Attributes.Add("class", "draggable-item");
        // Tagged "Line" so line divs can be told apart from boxes, which are tagged "Rectangle".
        ln.Attributes.Add("ItemType", "Line");
        return ln;
    }
    /// <summary>
    /// Builds the base Label shared by every non-box, non-line entry, including the ones made by
    /// the standard and benchmark builders. Callers overwrite Text and add attributes afterwards
    /// but keep all styling set here.
    /// </summary>
    protected Label LabelItemClassFormSettings(MelveTor.ReportCardFormFormClassItemsClassFormItem item, int itemIndex) {
        Label lblItem = new Label();
        // The stored font family goes through Determine_Font before use, and the label takes
        // whatever name that returns.
        lblItem.Font.Name = MelveTor.FormsSettings.Determine_Font(item.fontFamily);
        // fontPtSize is multiplied by km and written in pixels, not points. A size of 10 with km
        // equal to 1.5 becomes "15px".
        lblItem.Style.Add("font-size", (item.fontPtSize * km).ToString() + "px");
        // Hidden overflow clips text that does not fit the fixed height and width set below,
        // instead of letting it spill onto neighbouring items.
        lblItem.Style.Add("overflow", "hidden");
        lblItem.Style.Add("letter-spacing", "0px");
        lblItem.Style.Add("padding-left", "2px");
        lblItem.Style.Add("padding-top", "2px");
        // Labels sit at z-index 2, above boxes and lines at z-index 1.
        lblItem.Style.Add("z-index", "2");
        //2018-08-29. FL-455. Issue with applying alignment of Left, Center, and Right
        //2018-10-24. FL-503. This needs to be a Default from the screen so things reflect Right-Alignment and in the screen, Default (to Left)
        if (item.fontAlignment.Equals("Default") || item.fontAlignment.Equals("undefined"))
        {
            // Both "Default" and "undefined" map to left alignment. fontAlignment must not be
            // null, because the Equals call before this branch is made on it.
            lblItem.Style.Add("text-align", "left");
        }
        else
        {
            // Any other value is written straight into text-align, so it must already be a CSS
            // keyword such as "center" or "right".
            lblItem.Style.Add("text-align", item.fontAlignment);
        }
        // The three font flags are on only for "Y" or "y". Static comparison on the literal
        // returns false for null, so a missing flag means off.
        lblItem.Font.Bold = "Y".Equals(item.fontStyleBold, StringComparison.OrdinalIgnoreCase);
        lblItem.Font.Italic = "Y".Equals(item.fontStyleItalic, StringComparison.OrdinalIgnoreCase);
        lblItem.Font.Underline = "Y".Equals(item.fontStyleUnderline, StringComparison.OrdinalIgnoreCase);
        lblItem.ForeColor = System.Drawing.Color.Black;
        // This comparison is ordinal and case-sensitive, unlike the font flags above, so only an
        // uppercase "Y" gives the label a frame.
        if ("Y".Equals(item.frame))
        {
            // HasBorder is a plain attribute recording the frame state as "1" or "0". The visible
            // outline comes from the inset shadows that follow.
            lblItem.Attributes.Add("HasBorder", "1");
            lblItem.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
            lblItem.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
            lblItem.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
        }
        else
        {
            // Unframed labels still get HasBorder, so the attribute is present on every label.
            lblItem.Attributes.Add("HasBorder", "0");
        }
        // Height and width are fixed from the item and multiplied by km. Together with the hidden
        // overflow, they keep each label to its designed cell.
        lblItem.Style.Add("height", (item.height * km).ToString() + "px");
        lblItem.Style.Add("Width", (item.width * km).ToString() + "px");
        // Both wrap properties are set so long words without spaces break inside the fixed width
        // instead of being cut off at the right edge.
        lblItem.Style.Add("word-wrap", "break-word");
        lblItem.Style.Add("overflow-wrap", "break-word");
        //2018-10-24. FL-503. This is on the breakup standards and comments for the Form Builder Line Item
        lblItem.Style.Add("padding", "0px");
        lblItem.Style.Add("vertical-align", "text-bottom");
        lblItem.Style.Add("runat", "server");
        lblItem.Style.Add("position", "absolute");
        // Left and top are multiplied by km like the size. For example, a left of 25 with km equal
        // to 2 puts the label at "50px".
        lblItem.Style.Add("left", (item.left * km).ToString() + "px");
        lblItem.Style.Add("top", (item.top * km).ToString() + "px");
        lblItem.Attributes.Add("class", "draggable-item");
        // The placeholder shows the type in angle brackets. Encoding turns "<<Teacher>>" into
        // "&lt;&lt;Teacher&gt;&gt;", so the browser shows the brackets as text instead of reading
        // them as a tag.
        lblItem.Text = HttpUtility.HtmlEncode("<<" + item.type + ">>");

        //2018-08-29. FL-455, to help with applying alignment of Left, Center, and Right..include Item Type
        lblItem.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));

        // The caller owns the returned label and must add it to a control tree itself; this method
        // does not add it to droptarget.
        return lblItem;
    }


}
