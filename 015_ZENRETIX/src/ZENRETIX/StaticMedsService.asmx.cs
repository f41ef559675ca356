/*
 * Serves a type-ahead medication lookup. LoadMedications matches a filter against proprietary or
 * substance names in the static_medications table and writes the grouped rows straight to the HTTP
 * response as JSON, not as a SOAP reply. The row cap is chosen from the filter length before the
 * query is built. The response is then cleared, filled and ended in that order.
 */
using BririVio;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

namespace ZENRETIX
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class StaticMedsService : System.Web.Services.WebService
    {
        [WebMethod]

        public void LoadMedications(string filterString)
        {
            string tableName = "static_medications";
            string limitQuery = "LIMIT 150";

            // Trim runs first, so a null filter throws. A filter of "  a " trims to length 1 and
            // gets LIMIT 0, which still runs the query but returns no rows, serialized as [].
            if(filterString.Trim().Length < 2) //make sure they typed enough
            {
                limitQuery = "LIMIT 0";
            }

            // Escaping lets the filter sit inside the single-quoted LIKE patterns below, and the
            // same escaped text is used for both columns.
            string safeFilter = MySqlHelper.EscapeString(filterString);
            string whereClause = " WHERE meds.ProprietaryName LIKE '%" + safeFilter + "%' OR meds.SubstanceName LIKE '%" + safeFilter + "%' ";


            // Rows that share name, substance and the Strength alias collapse into one. MySQL
            // CONCAT yields NULL if any piece is NULL, so a row with no suffix gets NULL display
            // names and sorts ahead of the rest.
            DataTable sdt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT meds.ProductNdc " +
                                                                                          ", meds.NonproprietaryName " +
                                                                                          ", meds.SubstanceName " +
                                                                                          ", meds.LabelerName " +
                                                                                          ", CONCAT(meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS Strength " +
                                                                                          ", meds.ProprietaryName " +
                                                                                          ", CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryNameWithSuffix "+
                                                                                          ", CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName "+

                                                                                          " FROM " +
                                                                                          tableName + " meds " +
                                                                                          whereClause +
                                                                                         
                                                                                          "GROUP BY ProprietaryName,SubstanceName,Strength " +
                                                                                          " ORDER BY MedicationName " + limitQuery +";");



            string clientsJSON = JsonConvert.SerializeObject(sdt, Newtonsoft.Json.Formatting.Indented);
            // Clear discards anything already buffered and End stops further output, so the body
            // holds only this JSON.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(clientsJSON);
            HttpContext.Current.Response.End();
        }


        protected void test()
        {
            List<Parameter> list = new List<Parameter>();
            // Builds a GetOrPost parameter named filterString with the value abc.
            Parameter item = new Parameter("filterString", "abc", ParameterType.GetOrPost, true);
            
        }
    }
}
