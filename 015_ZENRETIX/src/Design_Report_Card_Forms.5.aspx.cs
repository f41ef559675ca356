/*
 * Applies font, frame, position and size edits to one item of the report card form kept in session
 * under "CurrentForm", and defines small string-pair holder classes for lookup lists.
 * SaveFormItemAttr picks a path by ClassItemIndex: the string "NULL" edits a top-level form item,
 * and any other value edits a class item nested under that form item. Both paths change the
 * session form in place and store it back in session, and only the top-level path also passes it
 * to InsertUndo.
 */
using BririVio;
using MelveTor;
using System;
using System.Web;
using Newtonsoft.Json;
using System.Collections.Generic;

public partial class Design_Report_Card_Forms : System.Web.UI.Page
{
    public class AddFormItem
    {
    }

    public class SaveItemAttr
    {
        public string saved { get; set; }

        /// <summary>
        /// Returns a one-element list whose saved property is the text "True" or "False", taken
        /// from the result of whichever save method ran.
        /// </summary>
        public List<SaveItemAttr> SaveFormItemAttr(Int16 FormIndex, string ClassItemIndex, string ItemType, string FontFamily, string Bold, string Italic,
            string Underline, string FontSize, string Align, string Frame, Int16 TopPos, Int16 LeftPos, Int16 Width, Int16 Height, string text)
        {
            List<SaveItemAttr> SaveItemAttrObj = new List<SaveItemAttr>();
            bool Saved;

            // The literal string "NULL", not a null reference, selects the top-level item; a null
            // ClassItemIndex throws here, and any other value must parse as a 16-bit integer, so
            // "3" edits ClassItems[3].
            if (ClassItemIndex.Equals("NULL"))
            {
                Saved = DoSaveFormItemAttr(FormIndex, ItemType, FontFamily, Bold, Italic, Underline, FontSize, Align, Frame, TopPos, LeftPos, Width, Height, text);
            }
            else
            {
                Saved = DoSaveFormClassItemAttr(FormIndex, Convert.ToInt16(ClassItemIndex), ItemType, FontFamily, Bold, Italic, Underline, FontSize, Align, Frame,
                                                TopPos, LeftPos, Width, Height, text);
            }

            if (Saved)
            {
                SaveItemAttrObj.Add(new SaveItemAttr { saved = "True" });
            }
            else
            {
                SaveItemAttrObj.Add(new SaveItemAttr { saved = "False" });
            }

            return SaveItemAttrObj;
        }

        /// <summary>
        /// Text is decoded and written over the first entry of the item's Text only for the "Text",
        /// "&lt;&lt;Image&gt;&gt;" and "Honor Roll Status" types; for any other type the stored
        /// text stays as is and only the font and layout fields change.
        /// </summary>
        protected bool DoSaveFormItemAttr(Int16 FormIndex, string ItemType, string FontFamily, string Bold, string Italic,
            string Underline, string FontSize, string Align, string Frame, Int16 TopPos, Int16 LeftPos, Int16 Width, Int16 Height, string text)
        {
            bool Saved = false;
            string decItemType = HttpUtility.HtmlDecode(ItemType);

            ReportCardForm form = (ReportCardForm)HttpContext.Current.Session["CurrentForm"];
            ReportCardFormFormItem formItem = form.FormItems[FormIndex];

            if (decItemType.Equals("Text"))
            {
                string newText = HttpUtility.HtmlDecode(text);
                // Editor line breaks, whether a newline, "<br/>" or "<br>", are stored as the
                // escaped CR LF sequence, so "a<br>b" becomes "a&#x0D;&#x0A;b"; any "&nbsp;" still
                // present after decoding becomes a plain space.
                newText = newText.Replace("\n", "&#x0D;&#x0A;");
                newText = newText.Replace("<br/>", "&#x0D;&#x0A;");
                newText = newText.Replace("<br>", "&#x0D;&#x0A;");
                newText = newText.Replace("&nbsp;", " ");

                formItem.Text[0] = newText;
            }
            else if (decItemType.Equals("<<Image>>"))
            {
                // Image text is decoded twice, so input escaped twice on the way in, such as
                // "&amp;amp;", ends up as "&".
                string newText = HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(text));

                formItem.Text[0] = newText;
            }
            else if (decItemType.Equals("Honor Roll Status"))
            {
                string newText = HttpUtility.HtmlDecode(text);
                newText = newText.Replace("\n", "&#x0D;&#x0A;");
                newText = newText.Replace("<br/>", "&#x0D;&#x0A;");
                newText = newText.Replace("<br>", "&#x0D;&#x0A;");
                newText = newText.Replace("&nbsp;", " ");

                formItem.Text[0] = newText;
            }

            // Quotes around the font name are dropped, so "'Arial'" becomes Arial. The size must
            // be digits with an optional px suffix: "12px" parses to 12, while "12pt" or an empty
            // string makes Int16.Parse throw, leaving only the font family changed.
            formItem.fontFamily = FontFamily.Replace("'", "");
            formItem.fontPtSize = Int16.Parse(FontSize.Replace("px", ""));
            formItem.fontStyleBold = Bold;
            formItem.fontStyleItalic = Italic;
            formItem.fontStyleUnderline = Underline;
            formItem.fontAlignment = Align;
            formItem.frame = Frame;
            formItem.top = TopPos;
            formItem.left = LeftPos;
            formItem.width = Width;
            formItem.height = Height;

            HttpContext.Current.Session["CurrentForm"] = form;

            // InsertUndo gets the form only after every field is set and the session entry is
            // updated.
            InsertUndo(form, false);

            return Saved;
        }

        /// <summary>
        /// Edits ClassItems[ClassItemIndex] of the given form item with the same font and layout
        /// rules as the top-level path. ItemType and text are not read, so a class item's text
        /// never changes here, and no undo call is made.
        /// </summary>
        protected bool DoSaveFormClassItemAttr(Int16 FormIndex, Int16 ClassItemIndex, string ItemType, string FontFamily, string Bold, string Italic,
            string Underline, string FontSize, string Align, string Frame, Int16 TopPos, Int16 LeftPos, Int16 Width, Int16 Height, string text)
        {
            bool Saved = false;

            ReportCardForm form = (ReportCardForm)HttpContext.Current.Session["CurrentForm"];
            ReportCardFormFormClassItemsClassFormItem classItem = form.FormItems[FormIndex].ClassItems[ClassItemIndex];

            classItem.fontFamily = FontFamily.Replace("'", "");
            classItem.fontPtSize = Int16.Parse(FontSize.Replace("px", ""));
            classItem.fontStyleBold = Bold;
            classItem.fontStyleItalic = Italic;
            classItem.fontStyleUnderline = Underline;
            classItem.fontAlignment = Align;
            classItem.frame = Frame;
            classItem.top = TopPos;
            classItem.left = LeftPos;
            classItem.width = Width;
            classItem.height = Height;

            HttpContext.Current.Session["CurrentForm"] = form;

            return Saved;
        }
    }
    /// <summary>
    /// Each holder class carries two string properties, an identifier and a display name, and has
    /// no behavior of its own.
    /// </summary>
    public class LoadSubjectArea
    {
        public string SubjectAreaID { get; set; }
        public string SubjectName { get; set; }

    }

    public class Standards
    {
        public string StandardID { get; set; }
        public string StandardName { get; set; }

    }

    public class BenchmarkGroups
    {
        public string BenchmarkGroupID { get; set; }
        public string BenchmarkGroupName { get; set; }

    }

    public class Benchmarks
    {
        public string BenchmarkID { get; set; }
        public string BenchmarkName { get; set; }

    }

    public class Tests
    {
        public string TestID { get; set; }
        public string TestName { get; set; }

    }

    public class Images
    {
        public string FileID { get; set; }
        public string FileName { get; set; }

    }

    public class BenchmarkInstance
    {
        public string BenchmarkInstanceID { get; set; }
        public string InstanceName { get; set; }
    }

    public class StandardInstance
    {
        public string StandardInstanceID { get; set; }
        public string InstanceName { get; set; }
    }

    /// <summary>
    /// Here the name comes first and the identifier is the course number.
    /// </summary>
    public class Courses
    {
        public string CourseName { get; set; }
        public string CourseNum { get; set; }

    }
}
