/*
 * Helpers that put text into rectangles on a PDF page using iTextSharp ColumnText. GetCurrentFont
 * builds the font and GetElementAlignment turns an alignment name into an iTextSharp constant.
 * DrawFormElement and AddToCanvas draw at raw coordinates with a fixed 12-point leading. DrawData
 * places text in an area measured down from the page top and can simulate the layout to test for
 * overflow. DrawDataTest only measures: it raises the column's upper edge until the text fits and
 * returns how far it moved.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Telerik.Web.UI;
using System.Web.UI.HtmlControls;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Net.Mail;
using System.Web.Script.Serialization;
using MySql.Data.MySqlClient;
using BririVio;
using System.Security.Authentication.ExtendedProtection;
using System.Security.Policy;
using System.Diagnostics.Contracts;

public partial class fee_invoices_print : System.Web.UI.Page
{
    protected iTextSharp.text.Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        // Style flags are OR'd together, so bold plus underline gives BOLD|UNDERLINE; the size is
        // set afterwards and replaces whatever size the factory returned.
        var currentFont = iTextSharp.text.FontFactory.GetFont(currentFontName);
        currentFont.SetStyle((bold ? iTextSharp.text.Font.BOLD : 0)
                                    | (italic ? iTextSharp.text.Font.ITALIC : 0)
                                    | (underline ? iTextSharp.text.Font.UNDERLINE : 0));

        currentFont.Size = currentFontSize;

        return currentFont;
    }

    protected int GetElementAlignment(string fontAlignment)
    {
        var elementAlignment = 0;
        // The match is case-sensitive: only "Right" and "Center" are recognised, so "right",
        // "Default" and null all fall to left alignment.
        switch (fontAlignment)
        {
            case "Right":
                elementAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                break;
            case "Center":
                elementAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                break;
            default:
                elementAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                break;
        }
        return elementAlignment;
    }

    protected void DrawFormElement(iTextSharp.text.pdf.PdfContentByte canvas, Rectangle pageSize, iTextSharp.text.Font font, string texttoprint, float top, float left, float bottom, float right)
    {
        // The leading is always 1.2 × 10 = 12 points, whatever the font size.
        var LeadingMultiplier = 1.2f;
        iTextSharp.text.pdf.ColumnText ct = new iTextSharp.text.pdf.ColumnText(canvas);
        // The descent of the lowercase alphabet at this font size offsets both vertical edges, and
        // pageSize.GetBottom turns top and bottom into heights above the page's lower edge.
        var theAscender = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font.Size);

        ct.SetSimpleColumn(new iTextSharp.text.Phrase(texttoprint, font),
                           left, pageSize.GetBottom(top) - theAscender, right, pageSize.GetBottom(bottom) - theAscender,
                           LeadingMultiplier * (float)Convert.ToDouble(10), GetElementAlignment("Default"));

        ct.Go();

    }

    protected bool DrawData(string theText, iTextSharp.text.pdf.PdfContentByte canvas, iTextSharp.text.Font font, float leading,
        Rectangle pageSize, int hPad, Rectangle textArea, string fontAlign, bool simulate)
    {
        iTextSharp.text.pdf.ColumnText ct = new iTextSharp.text.pdf.ColumnText(canvas);
        // textArea.Top counts down from the page top, and the column reaches textArea.Height above
        // that point: on an 842-point page with Top 100 and Height 50, it spans y 742–792 before
        // the descent shift.
        var descent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font.Size);

        ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, font),
                           textArea.Left + hPad,
                           pageSize.GetTop(textArea.Top) + textArea.Height - descent,
                           (textArea.Left + textArea.Width) - hPad,
                           pageSize.GetTop(textArea.Top) - descent,
                           leading * font.Size,
                           GetElementAlignment(fontAlign));

        // With simulate true nothing is written and the layout is only measured; the return value
        // is true when text was left over because it did not fit.
        return iTextSharp.text.pdf.ColumnText.HasMoreText(ct.Go(simulate));
        
    }

    protected void DrawData(string theText, iTextSharp.text.pdf.PdfContentByte canvas, iTextSharp.text.Font font, float leading,
     Rectangle pageSize, int hPad, Rectangle textArea, string fontAlign)
    {
        // This overload always draws, and it discards the overflow result.
        DrawData(theText, canvas, font, leading, pageSize, hPad, textArea, fontAlign, false);
    }

    protected void AddToCanvas(iTextSharp.text.pdf.PdfContentByte canvas, string theText, iTextSharp.text.Font font,
    float lft, float top, float rgt, float btm, string strAlign)
    {
        var LeadingMultiplier2 = 1.2f;

        iTextSharp.text.pdf.ColumnText ct = new iTextSharp.text.pdf.ColumnText(canvas);

        // The coordinates are absolute page positions, with no page-size or descent adjustment;
        // the leading is fixed at 12 points.
        ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, font), lft, top, rgt, btm,
           LeadingMultiplier2 * (float)Convert.ToDouble(10),
           GetElementAlignment(strAlign));

        ct.Go();
    }

    protected int DrawDataTest(string theText, iTextSharp.text.pdf.PdfContentByte canvas, iTextSharp.text.Font font, float leading,
    Rectangle pageSize, int hPad, Rectangle textArea, string fontAlign, int testmove)
    {
        int hasdataleft = 0;
        int moveup = 0;
          
        iTextSharp.text.pdf.ColumnText ct = new iTextSharp.text.pdf.ColumnText(canvas);
        var descent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font.Size);
        
        ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, font),
                           textArea.Left + hPad,
                           pageSize.GetTop(textArea.Top) + textArea.Height - descent,
                           (textArea.Left + textArea.Width) - hPad,
                           pageSize.GetTop(textArea.Top) - descent,
                           leading * font.Size,
                           GetElementAlignment(fontAlign));
        
        // Go(true) only simulates, so this method never writes to the canvas.
        hasdataleft = ct.Go(true);

        // testmove must be positive for this loop to end. Each pass raises only the upper edge
        // while the lower edge stays put; with testmove 5 and a fit on the third retry, the method
        // returns 15.
        while (hasdataleft != iTextSharp.text.pdf.ColumnText.NO_MORE_TEXT)
        {
            moveup = moveup + testmove;

            iTextSharp.text.pdf.ColumnText ct2 = new iTextSharp.text.pdf.ColumnText(canvas);

            ct2.SetSimpleColumn(new iTextSharp.text.Phrase(theText, font),
                           textArea.Left + hPad,
                           pageSize.GetTop(textArea.Top) + textArea.Height + moveup - descent,
                           (textArea.Left + textArea.Width) - hPad,
                           pageSize.GetTop(textArea.Top) - descent,
                           leading * font.Size,
                           GetElementAlignment(fontAlign));
            hasdataleft = ct2.Go(true);
        }
        return moveup;


    }
}
