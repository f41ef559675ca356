/*
 * Refunds an earlier gateway charge by posting a cancel request carrying the refund amount in
 * cents and family, student and fee metadata, then maps the gateway reply onto a
 * RefundReturnObject. The private key is fetched per payment type through the supplied MySQL
 * connection and sent as the basic-auth user name with an empty password. The reply takes one of
 * three paths: a parse failure, an error list, or a successful receipt. Each path fills statusCode
 * and message in its own way.
 */
using FileHelpers;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using System;
using System.Net;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

using RestSharp.Authenticators;
using RestSharp;
using Twilio.Types;

using Google.Apis.Auth.OAuth2;
using System.Net.Http;
using System.Net.Http.Headers;
using Google.Apis.Auth.OAuth2.Responses;
using Newtonsoft.Json.Converters;
using Telerik.Web.UI.Calendar;
using System.Security.Policy;
using System.Security.Cryptography;
using RestSharp.Serialization;

using System.Web.Script.Services;
using System.Text.Json.Serialization;

using System.Web.Script.Serialization;

using BririVio;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {

        /// <summary>
        /// Returns a populated object on every path rather than throwing for gateway errors;
        /// conversions of refund_amount can still throw on malformed input.
        /// </summary>
        public static RefundReturnObject RefundTransaction(string paymentTransactionID, string refund_amount, int onlinePaymentType, string famRefNum, string stuRefNum, string feeItem, MySqlConnection myConnection )
        {
            RefundReturnObject returnObject = new RefundReturnObject();
            RefundTransactionClass data = new RefundTransactionClass();

            //
            //  Change code to account for payment type 2 subintegrator = ZENRETIX  ** Developer note:  this is done throughout the site
            //
            if (Convert.ToInt16(onlinePaymentType) == 2)
            {
                // From here on type 2 is handled exactly as type 1, both for the key lookup and
                // for the paymentType label.
                onlinePaymentType = 1;
            }

            string private_key = GetPrivateKey(myConnection, onlinePaymentType); /* Specify the your private key */

            // The decimal string becomes whole cents, e.g. "12.50" gives 1250; Convert.ToInt64
            // rounds rather than truncates any fractional cent.
            long amnt = Convert.ToInt64((Convert.ToDouble(refund_amount) * 100));


            // This sets the protocol for the whole process, not only this request.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            var client = new RestClient(PP_API_URL);
            client.Authenticator = new HttpBasicAuthenticator(private_key, "");

            //cancel orders are used to refunding payments

            RestRequest request = new RestRequest("api/v1/charge/" + paymentTransactionID + "/cancel", Method.POST);

            data.amount = amnt.ToString();//Authorization amount in cents hence the authorized amount * 100
            data.metadata = new TransactionMetaData();
            data.metadata.famRefNum = famRefNum;
            data.metadata.stuRefNum = stuRefNum;
            // The fee item arrives URL-encoded and is decoded before it goes into the metadata.
            string fee = HttpUtility.UrlDecode(feeItem);
            data.metadata.feeItems = fee;

            // Types outside 0 to 3 leave paymentType unset in the serialized metadata.
            if (Convert.ToInt32(onlinePaymentType) == 0)
            {
                data.metadata.paymentType = "LUNCH";
            }
            else if (Convert.ToInt32(onlinePaymentType) == 1 || Convert.ToInt32(onlinePaymentType) == 2)
            {
                data.metadata.paymentType = "FEES";
            }
            else if (Convert.ToInt32(onlinePaymentType) == 3)
            {
                data.metadata.paymentType = "OTHER";
            }

                
            string jsonChargeData = JsonConvert.SerializeObject(data, Formatting.Indented);

            request.AddParameter("application/json", jsonChargeData, ParameterType.RequestBody);
            request.RequestFormat = DataFormat.Json;

            //Dynamic deserilaization since the response can either have an error or receipt based on success or failure
            dynamic parsedRequest;
            string error_code="";
            string error_message;

            // When the response cannot be interpreted, the parser's code and message are passed
            // back unchanged.
            if (!TryParseChargeResponse(client.Execute(request), out parsedRequest, out error_code, out error_message))
            {
                returnObject.statusCode = error_code;
                returnObject.message = error_message;
                return returnObject;
            }


            // A reply without an errors member is treated as a completed refund.
            if (parsedRequest.errors == null) //Charge is successful
            {

                var resp = Newtonsoft.Json.JsonConvert.DeserializeObject(parsedRequest.receipt.ToString());

                DateTime dt = Convert.ToDateTime(parsedRequest.created_at.ToString());
                bool isSettled = DepositIsSettled(parsedRequest.payment_method.ToString(), parsedRequest.status.ToString());
                returnObject.statusCode = "OK";
                // The id of the cancel operation returned by the gateway becomes the reported
                // transaction ID.
                returnObject.trasactionID = parsedRequest.id;
                returnObject.message = resp.receipt_text;


            }
            else
            {
                // Only the first error in the gateway's list is reported.
                returnObject.statusCode = parsedRequest.errors[0].code;
                returnObject.message = parsedRequest.errors[0].message;
            }

            return returnObject;

        }


    }
}
