/*
 * Loads a customer's saved credit cards from the payment service and shows them in the checkout
 * repeater, with the default card listed first. Only entries whose method type is credit_card and
 * that have a last_4 value become rows. The hidden payment-method field ends up holding the
 * default card's id, or "0" if cards exist but none is the default. The method returns true
 * whenever the service answers without errors, even if no card rows were added; HasPaymentMethods
 * tells whether any card row exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Http;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;

namespace General_Store {
    public partial class Checkout : System.Web.UI.Page {

        public bool LoadCustomerPaymentMethods(string customerID) {
            bool MethodsLoaded = false;
            DataTable tblPaymentMethods = new DataTable();
            tblPaymentMethods.Columns.Add("IsDefault", typeof(bool));
            tblPaymentMethods.Columns.Add("PaymentMethodID", typeof(string));
            tblPaymentMethods.Columns.Add("AccountData", typeof(string));
            tblPaymentMethods.Columns.Add("Expires", typeof(string));
            tblPaymentMethods.Columns.Add("PaymentImage", typeof(string));

            string defaultMethodID = "0";
            List<string> nonDefaultPaymentMethodList = new List<string>();
            // If customerID is empty, the lookup is skipped, an empty table is bound and false is
            // returned.
            HasPaymentMethods = false;
            if (customerID.Length > 0) {
                dynamic paymentMethods = OnlinePayments.ZENRETIXPayments.RetrieveCustomerPaymentMethods(customerID, 3);
                if (paymentMethods.errors == null) {
                    MethodsLoaded = true;
                    defaultMethodID = paymentMethods.default_method_id;
                    // The methods member is serialized back to text and parsed again, giving a
                    // dynamic list that can be indexed and counted.
                    var GetSubList = JsonConvert.DeserializeObject<dynamic>(paymentMethods.methods.ToString());
                    if (GetSubList.Count > 0) {
                        for (int i = 0; i < GetSubList.Count; i++) {
                            if (GetSubList[i].method_type.ToString() == "credit_card") {
                                if(GetSubList[i].last_4 != null) {
                                    HasPaymentMethods = true;
                                    DataRow dr = tblPaymentMethods.NewRow();
                                    dr["PaymentImage"] = "refresh_images/" + GetPaymentMethodIcon(GetSubList[i].card_type.ToString().ToUpper());
                                    int card_exp_month = Convert.ToInt32(GetSubList[i].card_exp_month);
                                    string card_exp_year = GetSubList[i].card_exp_year.ToString(); 
                                    // A four-digit year keeps only its last two digits; shorter
                                    // values pass through. The month is not zero-padded, so month
                                    // 3 renders as "Exp 3/" plus the year.
                                    card_exp_year = card_exp_year.Length >= 4 ? card_exp_year.Substring(card_exp_year.Length - 2) : card_exp_year;
                                    dr["Expires"] = String.Format("Exp {0}/{1}",card_exp_month, card_exp_year);
                                    dr["IsDefault"] = false;
                                    // This resets the field to "0" for each card row; the loop
                                    // below overwrites it if a default row exists. With no rows,
                                    // the field keeps its earlier value.
                                    hdn_payment_methodID.Value = 0.ToString();
                                    if(defaultMethodID.Equals(GetSubList[i].id.ToString())) {
                                        dr["IsDefault"] = true;
                                    } else {
                                        nonDefaultPaymentMethodList.Add(GetSubList[i].id.ToString());
                                    }
                                    dr["AccountData"] = "*" + GetSubList[i].last_4.ToString();
                                    dr["PaymentMethodID"] = GetSubList[i].id.ToString();
                                    tblPaymentMethods.Rows.Add(dr);
                                }
                            }
                        }
                    }
                    // Set only on a successful lookup, so an error leaves the previous list in
                    // place.
                    Non_Default_Payment_Method_List = nonDefaultPaymentMethodList;
                }
            } 
            foreach(DataRow row in tblPaymentMethods.Rows) {
                if(Convert.ToBoolean(row["IsDefault"])) {
                    hdn_payment_methodID.Value = row["PaymentMethodID"].ToString();
                }
            }
            // Sorting descending on a boolean puts true first. ToTable copies the rows in that
            // order, because setting the view's sort does not reorder the table itself.
            tblPaymentMethods.DefaultView.Sort = "IsDefault DESC";
            tblPaymentMethods = tblPaymentMethods.DefaultView.ToTable();
            rpt_payment_methods.DataSource = tblPaymentMethods;
            rpt_payment_methods.DataBind();
            up_paymentMethods.Update();
            return MethodsLoaded;
        }

    }
}
