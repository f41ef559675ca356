// Stand-in for iTextSharp XMLWorker (itextsharp.xmlworker, not served for the LGPL port):
// XMLWorkerHelper.ParseXHtml hands the markup to the port's HtmlWorker and adds what it
// parses to the document.
using System.IO;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;

namespace iTextSharp.tool.xml
{
    public class XMLWorkerHelper
    {
        private static readonly XMLWorkerHelper Instance = new XMLWorkerHelper();

        public static XMLWorkerHelper GetInstance()
        {
            return Instance;
        }

        public void ParseXHtml(PdfWriter writer, iTextSharp.text.Document document, TextReader reader)
        {
            foreach (var element in HtmlWorker.ParseToList(reader, new StyleSheet()))
            {
                document.Add(element);
            }
        }
    }
}
