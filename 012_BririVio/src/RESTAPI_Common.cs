/*
 * Sends HTTP GET calls through RestSharp and turns the response body into a typed object with
 * Json.NET, into a DataTable, or into an object with XmlSerializer; it also converts objects to
 * and from XML strings. Each REST method first overwrites the process-wide
 * ServicePointManager.SecurityProtocol with TLS 1.1 and 1.2. It then builds a fresh client and
 * request and checks only ErrorException before parsing. Failures are not passed on to callers.
 * They get default(T), an empty DataTable or whatever XML was written, and the XML helpers print
 * the error to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using RestSharp;
using Newtonsoft.Json;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;


using System.Drawing.Imaging;
using System.Web.UI;
using System.Net;
using System.Xml;
using System.Net.Http.Headers;
using System.Xml.Serialization;


using System.Xml.XPath;
using System.Xml.Schema;


/// <summary>
/// Summary description for RESTAPI_Common
/// </summary>
public class RESTAPI_Common
{
    /// <summary>
    /// Generic Rest API Caller with JSON return
    /// </summary>
    public static T RestAPIRequestJson<T>(string requestUrl)
    {
        try
        {
            // This assignment affects every later connection in the process, not just this
            // request.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            var client = new RestClient(requestUrl);
            var request = new RestRequest();
            request.AddHeader("Accept", "application/json");
            // A RestRequest built without a method sends GET. Transport failures are stored in
            // ErrorException rather than thrown, and the status code is not checked.
            IRestResponse response = client.Execute(request);

            if (response.ErrorException == null)
            {

                // Get JSON
                return JsonConvert.DeserializeObject<T>(response.Content);

            }
        }
        catch
        {
            // Any exception, including a JSON parse error, yields default(T): null for reference
            // types and 0 for numeric ones.
            return default(T);
        }

        return default(T);

    }

    /// <summary>
    /// Json.NET's DataTable conversion expects a JSON array of objects, and each property name
    /// becomes a column.
    /// </summary>
    public static System.Data.DataTable RestAPIRequestJson(string requestUrl, List<Parameter> restParams)
    {

        // Created before the try so that every exit path returns a table, which is empty when the
        // call or the parse fails.
        System.Data.DataTable dt = new System.Data.DataTable();
        try
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            var client = new RestClient(requestUrl);
            var request = new RestRequest();

            // A null restParams list throws here, and the catch returns the empty table.
            foreach (Parameter restParam in restParams)
            {
                request.AddParameter(restParam);
            }
            request.AddHeader("Accept", "application/json");
            IRestResponse response = client.Execute(request);

            if (response.ErrorException == null)
            {
                dt = JsonConvert.DeserializeObject<System.Data.DataTable>(response.Content);
                return dt;
            }
        }
        catch
        {
            return dt;
        }

        return dt;

    }

    /// <summary>
    /// Generic Rest API Caller with XML return
    /// </summary>
    public static T RestAPIRequestXML<T>(string requestUrl)
    {
        try
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            var client = new RestClient(requestUrl);
            var request = new RestRequest();
            request.AddHeader("Accept", "text/xml");
            IRestResponse response = client.Execute(request);



            // A transport error is logged and control falls through to the final return of
            // default(T).
            if (response.ErrorException != null)
            {
                Console.WriteLine("Error retrieving response. {0}", response.ErrorException.Message.ToString());
            }
            else
            {
                // Get XML
                TextReader reader = new StringReader(response.Content);
                XmlSerializer deserializer = new XmlSerializer(typeof(T));
                return (T)deserializer.Deserialize(reader);

            }
        }
        catch (Exception exc)
        {
            // XmlSerializer wraps parse failures in an InvalidOperationException, so the inner
            // exception, when present, carries the actual cause.
            Console.WriteLine("Error retrieving response. {0}", (exc.InnerException ?? exc).ToString());
            return default(T);
        }

        return default(T);
    }


    /// <summary>
    /// Deserialize XML to class
    /// </summary>
    public static T XMLDeserializeToClass<T>(string XmlToDeserialize)
    {
        try
        {


            // A null input makes StringReader throw, and the catch turns that into default(T).
            TextReader reader = new StringReader(XmlToDeserialize);
            XmlSerializer deserializer = new XmlSerializer(typeof(T));
            return (T)deserializer.Deserialize(reader);


        }
        catch (Exception exc)
        {
            Console.WriteLine("Error Deserialize string. {0}", (exc.InnerException ?? exc).ToString());
            return default(T);
        }
    }


    /// <summary>
    /// Serialize a Class To XML
    /// </summary>
    public static string XMLSerializeClassToXML<T>(object classtoXml)
    {


        // Declared outside the try so the catch can return the text written before the failure,
        // which may be empty.
        var stringwriter = new System.IO.StringWriter();
        try
        {
          
            // The serializer is built for T, not for the runtime type of classtoXml, so an
            // instance of an unrelated type makes Serialize throw.
            var serializer = new XmlSerializer(typeof(T));
            // A single empty namespace keeps the default xmlns:xsi and xmlns:xsd attributes off
            // the root element.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;
            settings.NewLineChars = "\n";
            settings.Indent = true;

             var writer = XmlWriter.Create(stringwriter, settings);
          
 
            serializer.Serialize(writer, classtoXml, ns);
            return stringwriter.ToString();
        }
        catch (Exception exc)
        {
            Console.WriteLine("Error Deserialize string. {0}", (exc.InnerException ?? exc).ToString());
            return stringwriter.ToString();
        }
    }


}
