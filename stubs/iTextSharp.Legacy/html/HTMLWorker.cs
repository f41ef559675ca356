// Shim for iTextSharp 5 names on the iTextSharp.LGPLv2.Core 3.8.1 package: HTMLWorker.ParseToList
// returning an ArrayList, handed to the port's HtmlWorker.
using System.Collections;
using System.IO;

namespace iTextSharp.text.html.simpleparser
{
    public static class HTMLWorker
    {
        public static ArrayList ParseToList(TextReader reader, StyleSheet style)
        {
            return new ArrayList(HtmlWorker.ParseToList(reader, style));
        }
    }
}
