/*
 * Declares the client-side contract for a SOAP payment gateway: customer records and their stored
 * payment methods, sales, authorizations, captures, credits, refunds and voids, batch control, and
 * transaction searches and reports. Every method takes a UeSecurityToken as its first argument.
 * The serializer attribute on many string parameters marks them as xsd:integer in the SOAP
 * encoding, so reference, customer and batch numbers travel as integer text while callers handle
 * them as strings. Url has no getter, so code holding the interface can set the endpoint but
 * cannot read it back.
 */
namespace ZalraVex.Interface.UsaEpay
{
    using System.Xml.Serialization;

    /// <remarks/>
    public interface IUsaEpayService {
        
        string Url { set; }
        
        string addCustomer(UeSecurityToken token, CustomerObject customerData);
        
        string addCustomerPaymentMethod(UeSecurityToken token, string custNum, PaymentMethod paymentMethod, bool makeDefault, bool verify);
        
        /// <summary>
        /// refNum names the earlier transaction and must hold integer digits such as 123456 to fit
        /// its xsd:integer marking.
        /// </summary>
        TransactionResponse captureTransaction(UeSecurityToken token, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string refNum, double amount);

        bool closeBatch(UeSecurityToken token, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string batchRefNum);
        
        /// <summary>
        /// custNum is taken from the account behind copyFromToken, and the copy is made under
        /// copyToToken.
        /// </summary>
        string copyCustomer(
                    UeSecurityToken copyFromToken, 
                    [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string custNum, 
                    UeSecurityToken copyToToken);
        
        bool deleteCustomer(UeSecurityToken token, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string custNum);
        
        bool deleteCustomerPaymentMethod(UeSecurityToken token, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string custnum, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string paymentMethodId);
        
        AccountDetails getAccountDetails(UeSecurityToken token);
        
        BatchStatus getBatchStatus(UeSecurityToken token, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string batchRefNum);
        
        CustomerObject getCustomer(UeSecurityToken token, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string custNum);

        TransactionObject getTransaction(UeSecurityToken token, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string refNum);
        
        /// <summary>
        /// Changes arrive as an array of FieldValue entries, while updateCustomer below takes a
        /// whole CustomerObject and its custNum carries no integer marking.
        /// </summary>
        bool quickUpdateCustomer(UeSecurityToken token, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string custNum, FieldValue[] updateData);

        TransactionResponse refundTransaction(UeSecurityToken token, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string refNum, double amount);
        
        TransactionResponse runCredit(
            UeSecurityToken token, 
            TransactionRequestObject transRequest);

        TransactionResponse runCheckCredit(
            UeSecurityToken token, 
            TransactionRequestObject Params);

        /// <summary>
        /// Both custNum and paymentMethodId are integer-marked strings, the same pair that
        /// deleteCustomerPaymentMethod takes.
        /// </summary>
        TransactionResponse runCustomerTransaction(
            UeSecurityToken token, 
            [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string custNum, 
            [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string paymentMethodId, 
            CustomerTransactionRequest parameters);

        /// <summary>
        /// Takes refNum of an existing transaction and a TransactionDetail; runQuickCredit below
        /// takes the same pair without the authOnly flag.
        /// </summary>
        TransactionResponse runQuickSale(
            UeSecurityToken token, 
            [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string refNum, 
            TransactionDetail details, 
            bool authOnly);
        
        TransactionResponse runQuickCredit(
            UeSecurityToken token, 
            [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string refNum, 
            TransactionDetail details);
        
        TransactionResponse runAuthOnly(
            UeSecurityToken token, 
            TransactionRequestObject transRequest);

        TransactionResponse runSale(
            UeSecurityToken token, 
            TransactionRequestObject Params);
        
        TransactionResponse runCheckSale(
            UeSecurityToken token, 
            TransactionRequestObject transRequest);
        
        TransactionResponse runTransaction(
            UeSecurityToken token, 
            TransactionRequestObject transRequest);
        
        /// <summary>
        /// start and limit are integer-marked here and in searchTransactionsCount, but plain
        /// strings in searchTransactionsCustom, which also takes fieldList and format and returns a
        /// string instead of a typed result.
        /// </summary>
        BatchSearchResult searchBatches(
            UeSecurityToken token, 
            SearchParam[] search, 
            bool matchAll, 
            [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string start, 
            [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string limit, 
            string sort);
        
        string searchCustomerID(UeSecurityToken token, string custId);
        
        TransactionSearchResult searchTransactionsCount(
            UeSecurityToken token, 
            SearchParam[] search, 
            bool matchAll, 
            [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string start, 
            [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string limit, 
            string sort);
        
        string searchTransactionsCustom(
            UeSecurityToken token, 
            SearchParam[] search, 
            bool matchAll, 
            string start, 
            string limit, 
            string[] fieldList, 
            string format, 
            string sort);
        
        bool updateCustomer(UeSecurityToken token, string custNum, CustomerObject customerData);
        
        string getTransactionReport(UeSecurityToken token, string startDate, string endDate, string report, string format);
        
        PaymentMethod[] getCustomerPaymentMethods(UeSecurityToken token, string custNum);

        TransactionResponse postAuth(UeSecurityToken token, TransactionRequestObject Params);

        bool updateCustomerPaymentMethod(UeSecurityToken token, PaymentMethod paymentMethod, bool verify);

        bool voidTransaction(UeSecurityToken token, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string refNum);
    }
}
