/*
 * Defines data-carrier classes nested in the Form_Designer page, plus one class that writes a form
 * item's attributes into the form kept in session state. Most carriers hold an ID and a name as
 * strings. SaveFormItemAttr calls DoSaveFormItemAttr, which reads the form from
 * Session["CurrentForm"] and updates the item at the given index. It then stores the form back in
 * session and records an undo step through Form_Designer.InsertUndo. The result is wrapped as a
 * one-element list holding "True" or "False".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelveTor;
using System.Web.Services;
using dbProcs;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using AjaxControlToolkit;
using CommonFormsCode;	
using System.Security.Cryptography;

public partial class Form_Designer : System.Web.UI.Page
{

    #region Web Service Methods

    /// <summary>
    /// Has no fields or behaviour beyond a parameterless constructor.
    /// </summary>
    public class AddFormItem
    {
        public AddFormItem()
        { }

    }

    public class SaveItemAttr
    {
        public string saved { get; set; }
        public SaveItemAttr()
        { }

        /// <summary>
        /// Returns a list with exactly one element, whose saved string is "True" or "False"
        /// according to DoSaveFormItemAttr's bool result.
        /// </summary>
        public List<SaveItemAttr> SaveFormItemAttr(short FormIndex, string ItemType, string FontFamily, string Bold, string Italic, string Underline, string FontSize, string Align, string Frame, short TopPos, short LeftPos, short Width, short Height, string text)
        {
            List<SaveItemAttr> lst = new List<SaveItemAttr>();
            if (DoSaveFormItemAttr(FormIndex, ItemType, FontFamily, Bold, Italic, Underline, FontSize, Align, Frame, TopPos, LeftPos, Width, Height, text))
            {
                lst.Add(new SaveItemAttr()
                {
                    saved = "True"
                });
            }
            else
            {
                lst.Add(new SaveItemAttr()
                {
                    saved = "False"
                });
            }
            return lst;
        }

        protected bool DoSaveFormItemAttr(short FormIndex, string ItemType, string FontFamily, string Bold, string Italic, string Underline, string FontSize, string Align, string Frame, short TopPos, short LeftPos, short Width, short Height, string text)
        {
            bool blnSuccess = false;
            // ItemType arrives HTML-encoded, so decoding lets the comparisons below match. For
            // example, "&lt;&lt;Image&gt;&gt;" becomes "<<Image>>".
            string strItemType = HttpUtility.HtmlDecode(ItemType);


            // Needs a form already stored in session under "CurrentForm", and FormIndex must fall
            // within its FormItems.
            SnB_ReportCardForm form = (SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"];
            SnB_ReportCardFormFormItem formitem = form.FormItems[FormIndex];

            // Only "Text" and "<<Image>>" items have their text replaced; other item types keep
            // their existing text and get only the attributes below.
            if (strItemType.Equals("Text"))
            {
                string strText = HttpUtility.HtmlDecode(text);
                // Every line break written as "\n", "<br/>" or "<br>" becomes a carriage-return
                // plus line-feed character-reference pair, and "&nbsp;" becomes a plain space. For
                // example, "a<br>b" is stored as "a&#x0D;&#x0A;b".
                strText = strText.Replace("\n", "&#x0D;&#x0A;");
                strText = strText.Replace("<br/>", "&#x0D;&#x0A;");
                strText = strText.Replace("<br>", "&#x0D;&#x0A;");
                strText = strText.Replace("&nbsp;", " ");
                formitem.Text[0] = strText;
            }
            else if (strItemType.Equals("<<Image>>"))
            {
                // Image text is decoded twice, so a doubly encoded value such as "&amp;amp;" ends
                // up as "&".
                string strText = HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(text));
                formitem.Text[0] = strText;
            }
            formitem.fontFamily = FontFamily;
            // Single quotes are stripped, so "'Arial'" is stored as Arial.
            formitem.fontFamily = formitem.fontFamily.Replace("'", "");
            // Drops "px" and parses the rest as a short, so "12px" gives 12. Any other unit or
            // non-numeric text makes short.Parse throw, which skips the remaining assignments, the
            // session write and the undo step.
            formitem.fontPtSize = short.Parse(FontSize.Replace("px", ""));
            formitem.fontStyleBold = Bold;
            formitem.fontStyleItalic = Italic;
            formitem.fontStyleUnderline = Underline;
            formitem.fontAlignment = Align;
            formitem.frame = Frame;
            formitem.top = TopPos;
            formitem.left = LeftPos;
            formitem.width = Width;
            formitem.height = Height;


            // Puts the updated form back into session before InsertUndo records it.
            HttpContext.Current.Session["CurrentForm"] = form;
            Form_Designer.InsertUndo(form,false);

            return blnSuccess;

        }
    }

    /// <summary>
    /// Carries a string ID and name with a parameterless constructor, the same shape used by the
    /// classes that follow.
    /// </summary>
    public class LoadSubjectArea
    {
        public string SubjectAreaID { get; set; }
        public string SubjectName { get; set; }
        public LoadSubjectArea()
        { }
    }

    public class Standards
    {
        public string StandardID { get; set; }
        public string StandardName { get; set; }
        public Standards()
        { }
    }

    public class BenchmarkGroups
    {
        public string BenchmarkGroupID { get; set; }
        public string BenchmarkGroupName { get; set; }
        public BenchmarkGroups()
        { }
    }

    public class Benchmarks
    {
        public string BenchmarkID { get; set; }
        public string BenchmarkName { get; set; }
        public Benchmarks()
        { }
    }

    public class Tests
    {
        public string TestID { get; set; }
        public string TestName { get; set; }
        public Tests()
        { }
    }

    public class Images
    {
        public string FileID { get; set; }
        public string FileName { get; set; }
        public Images()
        { }
    }

    public class BenchmarkInstance
    {
        public string BenchmarkInstanceID { get; set; }
        public string InstanceName { get; set; }
        public BenchmarkInstance()
        { }
    }

    public class StandardInstance
    {
        public string StandardInstanceID { get; set; }
        public string InstanceName { get; set; }
        public StandardInstance()
        { }
    }

    /// <summary>
    /// Unlike the other carriers, this one pairs a course name with a course number, both held as
    /// strings.
    /// </summary>
    public class Courses
    {
        public string CourseName { get; set; }
        public string CourseNum { get; set; }
        public Courses()
        { }
    }
    #endregion
}
