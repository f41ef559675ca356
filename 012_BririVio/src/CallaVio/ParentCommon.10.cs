/*
 * Builds a table of a customer's saved payment methods from the ZENRETIXPayments lookup and
 * returns it in a PaymentCustomerData with a validity flag. Each bank account or credit card that
 * has its last four digits becomes a row holding a label, an expiry string, its method ID and
 * whether it matches the service's default method. A "New Account" row is always added last. The
 * rows are then sorted so the default method comes first.
 */
using Google.Cloud.Translate.V3;

using MySql.Data.MySqlClient;

using Newtonsoft.Json;

using OnlinePayments;

using RestSharp;

using System;
using System.Net.Mail;
using System.Net.Mime;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Xml.Serialization;




namespace CallaVio
{
    public partial class ParentCommon
    {

        /// <summary>
        /// The connection is only passed through to the payment lookup and is not used directly
        /// here.
        /// </summary>
        public static PaymentCustomerData LoadCustomerPaymentMethods(string customerID, Int32 paymentType, MySqlConnection myConnection)
        {
            PaymentCustomerData _returnData = new PaymentCustomerData();
            // Stays false unless the lookup returns no errors, so an empty ID and a failed lookup
            // both report an invalid customer.
            _returnData.IsCustomerVaild = false;
            System.Data.DataTable cdt_PaymentMethods = new System.Data.DataTable();
            cdt_PaymentMethods.Columns.Add("IsDefault", typeof(bool));
            cdt_PaymentMethods.Columns.Add("PaymentMethodID", typeof(string));
            cdt_PaymentMethods.Columns.Add("AccountData", typeof(string));
            cdt_PaymentMethods.Columns.Add("Expires", typeof(string));
            string DefaultPayment = "0";
            // An empty ID skips the lookup, and the table then holds only the "New Account" row.
            if (customerID.Length > 0)
            {
                dynamic Payments = ZENRETIXPayments.RetrieveCustomerPaymentMethods(customerID, paymentType, myConnection);
                if (Payments.errors == null)
                {
                    _returnData.IsCustomerVaild = true;
                    DefaultPayment = (string)Payments.default_method_id;
                    // Turns the methods value back into JSON text and parses it again, so it can
                    // be counted and indexed as an array.
                    dynamic PaymentMethods = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(Payments.methods.ToString());
                    for (int i = 0; i < PaymentMethods.Count; i++)
                    {
                        // Only bank_account and credit_card entries produce rows, and any other
                        // method type is skipped.
                        if (PaymentMethods[i].method_type.ToString() == "bank_account")
                        {
                            // Bank entries without last four digits are left out of the table.
                            if (PaymentMethods[i].bank_account_number_last_4 != null)
                            {
                                System.Data.DataRow BankRow = cdt_PaymentMethods.NewRow();
                                BankRow["Expires"] = "";
                                BankRow["IsDefault"] = false;
                                if (DefaultPayment.Equals(PaymentMethods[i].id.ToString()))
                                {
                                    BankRow["IsDefault"] = true;
                                }
                                // For example, type "checking" with last four "6789" gives
                                // "CHECKING account ending in 6789".
                                BankRow["AccountData"] = (PaymentMethods[i].bank_account_type.ToString().ToUpper() + " account ending in " + PaymentMethods[i].bank_account_number_last_4.ToString());
                                BankRow["PaymentMethodID"] = PaymentMethods[i].id.ToString();
                                cdt_PaymentMethods.Rows.Add(BankRow);
                            }

                        }
                        else
                        {
                            if (PaymentMethods[i].method_type.ToString() == "credit_card")
                            {
                                if (PaymentMethods[i].last_4 != null)
                                {
                                    System.Data.DataRow CardRow = cdt_PaymentMethods.NewRow();
                                    // Month and year are joined with a slash exactly as the
                                    // service sends them, with no padding or formatting.
                                    CardRow["Expires"] = (PaymentMethods[i].card_exp_month.ToString() + "/" + PaymentMethods[i].card_exp_year.ToString());
                                    CardRow["IsDefault"] = false;
                                    if (DefaultPayment.Equals(PaymentMethods[i].id.ToString()))
                                    {
                                        CardRow["IsDefault"] = true;
                                    }
                                    // For example, card type "visa" with last four "1234" gives
                                    // "VISA ending in 1234".
                                    CardRow["AccountData"] = (PaymentMethods[i].card_type.ToString().ToUpper() + " ending in " + PaymentMethods[i].last_4.ToString());
                                    CardRow["PaymentMethodID"] = PaymentMethods[i].id.ToString();
                                    cdt_PaymentMethods.Rows.Add(CardRow);
                                }
                            }
                        }
                    }
                }


            }
            // Added on every path, even when the lookup fails, with method ID "0" and no default
            // flag.
            System.Data.DataRow NoPaymentMethodRow = cdt_PaymentMethods.NewRow();
            NoPaymentMethodRow["Expires"] = "";
            NoPaymentMethodRow["IsDefault"] = false;
            NoPaymentMethodRow["AccountData"] = ("New Account");
            NoPaymentMethodRow["PaymentMethodID"] = "0";
            cdt_PaymentMethods.Rows.Add(NoPaymentMethodRow);

            // Sorting IsDefault descending puts the default method first. ToTable copies the
            // sorted view into a new table, because setting the view's sort alone does not reorder
            // the table's Rows.
            cdt_PaymentMethods.DefaultView.Sort = "IsDefault DESC";
            cdt_PaymentMethods = cdt_PaymentMethods.DefaultView.ToTable();
            _returnData.dt_Data = cdt_PaymentMethods;
            return _returnData;
        }

    }

}
