using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using ZalraVex.Interface;
using Implementations;
using Messaging;
using Messaging.Messages;
using HardwareLibrary;

namespace ZalraVex.Ict250
{
    public class Ict250 : IRemoteDevice, IEmv, IDevice, IDisposable
    {
        #region Private Fields

        private const string TRANSACTION_TYPE = "transactiontype";
        private const string MERCHANT_ID = "merchantid";
        private const string TERMINAL_ID = "terminalid";
        private const string TERMINAL_SERIAL_NUMBER = "terminalserialnumber";
        private const string TRANSACTION_DATE = "transactiondate";
        private const string TRANSACTION_TIME = "transactiontime";
        private const string BASE_AMOUNT = "baseamount";
        private const string TAX_AMOUNT = "taxamount";
        private const string TIP_AMOUNT = "tipamount";
        private const string INVOICE_NUMBER = "invoicenumber";
        private const string CLERK_ID = "clerkid";
        private const string APPROVAL_CODE = "approvalcode";
        private const string RESPONSE_CODE = "responsecode";
        private const string TOTAL_AMOUNT = "totalamount";
        private const string CARD_ACCOUNT = "cardaccount";
        private const string CARD_ISSUER_CODE = "cardissuercode";
        private const string MERCHANT_RECEIPT = "merchantreceipt";
        private const string CUSTOMER_RECEIPT = "customerreceipt";
        private const string SETTLEMENT_REPORT = "settlementreport";
        private const string AID = "AID";
        private const string TVR = "TVR";
        private const string TSI = "TSI";
        private const string BATCH_NUMBER = " B";

        private string _ipAddress;
        private int _port = 9999;
        private string _mid;
        private string _tid;
        private string _sn;
        private const string Ip = "IP";
        private const string TcpPort = "TCPPort";
        private const int DefaultTimeout = 180000;  // 3 minutes
        private const int ConnectionCloseWaitTime = 3000; // 3 seconds
        private const int WaitInterval = 500;  // half-second
        private const byte ACK = 6;

        private IEasyIntegrator _easyIntegrator;
        private TcpClient _client;
        private Thread _transThread;
        private bool _readyForTransaction;
        private Timer _connectionCloseTimer;

        private static readonly Dictionary<string, string> ResponseCodeDescriptions = new Dictionary<string, string>()
        {
            {"00", "Approved"},
            {"01", "Referred to card issuer"},
            {"02", "Referred to card issuer's special conditions"},
            {"10", "Partial Authorization Amount Approval"},
            {"12", "Invalid Message Type/Process Code"},
            {"13", "Invalid Amount"},
            {"14", "Invalid or Unauthorized Card Number"},
            {"15", "Miscellaneous Data Error"},
            {"25", "Invalid Terminal ID"},
            {"30", "Miscellaneous Format Error"},
            {"51", "Declined"},
            {"54", "Expired Card"},
            {"55", "Incorrect PIN"},
            {"57", "Declined (Canadian Debit)"},
            {"58", "Invalid Transaction"},
            {"76", "Invalid Product Code"},
            {"77", "Reconcile Error"},
            {"89", "Invalid Terminal ID or Terminal Record Locked (FDMS internal Code 31)"},
            {"91", "Time-Out - Call Voice Center"},
            {"93", "Initialization Required"},
            {"94", "Duplicate Transmission"},
            {"95", "Reconcile error, upload batch"},
            {"96", "Miscellaneous Processing Error"},
            {"97", "No transactions to reload"},
            {"555", "Transaction Cancelled"},
            {"556", "Not Completed, potential Host Error"},
            {"755", "Partial Approval Not Allowed. Approval Voided."}
        };

        public static string logFileLocation =
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
            "\\GalriNex\\Log\\CloudHardwareService\\";

        #endregion

        #region Emv Properties Not Implemented

        public string ApplicationId { get; set; }

        #endregion

        public string DeviceName => Resource.DeviceName;

        public bool DisplaySignature { get; set; }
        public string EntryMethod { get; }
        public bool IsActivated { get; set; }
        public string ParameterId { get; set; }

        public bool RequestSignatureCapture { get; set; }

        public SignatureState SignatureState { get; set; }

        public bool StopLooping { get; set; }

        public SwipeFields SwipeFields { get; set; }
        public bool GetToken { get; set; }
        public bool DefaultToToken { get; set; }
        public bool AllowManualEntry { get; set; }

        public bool UseTransArmor => false;

        public bool BlockingTransaction { get; set; }

        #region IRemoteDevice Methods

        public string From { get; set; }
        public string UniqueTransId { get; set; }
        public Guid TransactionId { get; set; }
        public Guid DeviceId { get; set; }
        public string FriendlyDeviceName { get; set; }

        #endregion


        #region Constructors

        public Ict250(IEasyIntegrator easyIntegrator)
        {
            _easyIntegrator = easyIntegrator;
            LoadSettings();
            AllowManualEntry = false;
        }

        #endregion

        #region IDevice Methods

        #region Device Methods Not Implemented
        public bool DefaultToManual
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        public bool SkipSignature { get; set; }

        #endregion



        #region TCP Methods

        private void ConnectToDevice()
        {
            //no data, nothing to process
            if (string.IsNullOrEmpty(_ipAddress) || _port <= 0)
            {
                return;
            }

            //close the connection if something still remains
            _client?.Close();

            _client = new TcpClient();
            _client.Connect(_ipAddress, _port);
        }

        private NetworkStream GetStream()
        {
            if (_client == null || !_client.Connected)
            {
                ConnectToDevice();
            }

            var stream = _client.GetStream();
            stream.ReadTimeout = DefaultTimeout;

            return stream;
        }

        #endregion



        #endregion


        #region Destructor

        /// <summary>
        /// Disposer to close TCP connection
        /// </summary>
        public void Dispose()
        {
            _client?.Close();
        }

        #endregion

        #region Logging

        private static void internalLog(string logThis)
        {
            try
            {
                var session = Process.GetCurrentProcess().SessionId;
                File.AppendAllText(logFileLocation + DateTime.Now.ToString("yyyy-MM-dd") + "." + session +
                                   ".Ict250.log",
                    $"ICT250 RemoteHardware - {DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}:{logThis}\r\n");
            }
            catch (Exception e)
            {
                MessageBus.Send(new LogMessage { Text = $"Error in ICT250 internal logging. - {e}" });
            }
        }

        #endregion



        /// <summary>
        /// This methods loads the device settings 
        /// </summary>
        private void LoadSettings()
        {
            var feDoc = _easyIntegrator.DocParams.DocumentElement;
            var devices = StaticMethods.GetElement(feDoc, "Devices");
            var pinpads = StaticMethods.GetElement(devices, "Pinpads");
            var docElement = StaticMethods.GetElement(pinpads, "ICT250");

            try
            {
                _ipAddress = docElement.GetAttribute(Ip);
                _port = StaticMethods.GetIntField(docElement, TcpPort);
            }
            catch (Exception ex)
            {
                MessageBus.Send(new LogMessage() { Text = "Exception in Ict250.LoadSettings() : " + ex.Message });
            }
        }

        #region IDevice Methods

        public bool CheckConnection()
        {
            IsActivated = Ping(true);

            if (!IsActivated)
            {
                MessageBus.Send(new IngenicoPaymentResponse
                {
                    From = From,
                    TotalAmount = "0",
                    ResponseMessage = "Device Connectivity Issue.",
                    MerchantId = _mid,
                    TransactionId = TransactionId,
                    DeviceName = FriendlyDeviceName,
                    SerialNumber = _sn
                });
            }

            return IsActivated;
        }

        private void CheckForReadyTerminal()
        {
            var dataWaitTime = 0;
            while (!_readyForTransaction && dataWaitTime < ConnectionCloseWaitTime)
            {
                dataWaitTime += WaitInterval;
                Thread.Sleep(WaitInterval);
            }
        }

        /// <summary>
        /// Pings the device
        /// </summary>
        private bool Ping(bool log)
        {
            CheckForReadyTerminal();

            try
            {
                //request builder
                var terminalLog = log ? "^" + "terminallog" + "^" + "1" : string.Empty;
                var strRequest = TRANSACTION_TYPE + "^" + "ping" + "^" +
                                 MERCHANT_ID + "^" + _mid + "^" +
                                 TRANSACTION_DATE + "^" + DateTime.Today.ToString("MMddyy") + "^" +
                                 TRANSACTION_TIME + "^" + DateTime.Now.ToString("HHmmss") + terminalLog + "^";

                var buffer = FormatRequest(strRequest);

                internalLog($"{strRequest}");
                internalLog($"Ping sent to: {_ipAddress}");

                using (var clientStream = GetStream())
                {
                    if (clientStream == null)
                    {
                        return false;
                    }

                    clientStream.Write(buffer, 0, buffer.Length);

                    var response = GetResponse(clientStream);

                    var success = GetResponseFieldValue(response, RESPONSE_CODE)?.Equals("00") ?? false;

                    if (success)
                    {
                        var mid = GetResponseFieldValue(response, MERCHANT_ID);
                        var tid = GetResponseFieldValue(response, TERMINAL_ID);
                        var sn = GetResponseFieldValue(response, TERMINAL_SERIAL_NUMBER);

                        //update the merchant details if the device sets them
                        if (!mid.Equals(_mid)) _mid = mid;
                        if (!tid.Equals(_tid)) _tid = tid;
                        if (!sn.Equals(_sn)) _sn = sn;
                    }

                    internalLog($"{response}");
                    if (success) internalLog("TCP connection to iCT250 established");
                    if (log) MessageBus.Send(new LogMessage { Text = $"Ingenico Ping with Log: {response}" });

                    return success;
                }
            }
            catch (Exception ex)
            {
                MessageBus.Send(new LogMessage() { Text = "Exception in Ict250.Ping() : " + ex.Message });
                return false;
            }
        }

        /// <summary>
        /// Creates buffer in the expected format with the length prepended to the request
        /// </summary>
        /// <param name="request">String containing the request fields</param>
        private byte[] FormatRequest(string request)
        {
            //lengthen string to 5 digits.  Front pad with 0's
            var length = (request.Length - 1).ToString("D5");
            request = length + request;
            return Encoding.ASCII.GetBytes(request);
        }

        /// <summary>
        /// Gets the data response from the device
        /// </summary>
        private string GetResponse(NetworkStream clientStream)
        {
            try
            {
                //response listener
                var bytesRead = 0;
                var preBuffer = new byte[5];

                //read 5 for the length, which may come in more than one segment
                var headerRead = 0;
                while (headerRead < preBuffer.Length && (bytesRead = clientStream.Read(preBuffer, headerRead, preBuffer.Length - headerRead)) > 0)
                    headerRead += bytesRead;
                var expectedLength = int.Parse(Encoding.ASCII.GetString(preBuffer));
                var buffer = new byte[expectedLength];

                var totalRead = expectedLength;
                var offset = 0;
                while (totalRead > 0)
                {
                    //read the rest in accordance with the first five
                    bytesRead = clientStream.Read(buffer, offset, totalRead);

                    //If data is not read
                    if (bytesRead <= 0)
                    {
                        MessageBus.Send(new LogMessage { Text = "Unable to read entire response from device." });
                        break;
                    }

                    totalRead -= bytesRead;
                    offset += bytesRead;
                }

                //Return ACK
                clientStream.Write(new byte[] { ACK }, 0, 1);

                _readyForTransaction = false;
                _connectionCloseTimer = new Timer(ConnectionClosed, null, ConnectionCloseWaitTime, 0);

                return Encoding.ASCII.GetString(buffer);
            }
            catch (Exception ex)
            {
                MessageBus.Send(new LogMessage() { Text = "Exception in Ict250.GetResponse() : " + ex.Message });
                return string.Empty;
            }
        }

        private void ConnectionClosed(object state)
        {
            _readyForTransaction = true;
        }


        /// <summary>
        /// Kicks off a transaction
        /// </summary>
        public void DoTransaction(Implementations.TransactionDetails origTransDetails)
        {
            DoTransaction();
        }

        /// <summary>
        /// Kicks off a transaction
        /// </summary> 
        public void DoTransaction()
        {
            if (!IsActivated)
            {
                ActivateDevice();
            }

            MessageBus.Send(new UpdateProgressLabel { Text = IsActivated ? $"{DeviceName} Active" : $"{DeviceName} Unavailable" });

            if (!IsActivated)
            {
                MessageBus.Send(new IngenicoPaymentResponse
                {
                    From = From,
                    TotalAmount = "0",
                    ResponseMessage = "Device communication error.",
                    MerchantId = _mid,
                    TransactionId = TransactionId
                });

                return;
            }

            _transThread = new Thread(StartTransaction) { IsBackground = true };
            _transThread.Start();
        }

        private void StartTransaction()
        {
            switch (_easyIntegrator.TransFields.TransType)
            {
                case "CreditSale":
                case "DebitSale":
                    SendSaleOrRefundRequest("sale");
                    break;
                case "CreditReturn":
                case "DebitReturn":
                    SendSaleOrRefundRequest("refund");
                    break;
                case "Void":
                    SendVoidRequest();
                    break;
                case "CloseBatch":
                    CloseBatch();
                    break;
                default:
                    MessageBus.Send(new LogMessage { Text = "Invalid transaction type attempted on iCT250 device" });
                    MessageBus.Send(new IngenicoPaymentResponse
                    {
                        From = From,
                        TotalAmount = "0",
                        ResponseMessage = "Invalid transaction type.",
                        MerchantId = _mid,
                        TransactionId = TransactionId
                    });
                    break;
            }
        }

        #region Transaction Methods

        private void SendSaleOrRefundRequest(string transactionType)
        {
            CheckForReadyTerminal();

            try
            {
                var tip = (int)(_easyIntegrator.TransFields.AmountTip * 100);
                var baseAmount = (int)(_easyIntegrator.TransFields.AmountTotal * 100) - tip;
                var taxAmount = (int)(_easyIntegrator.TransFields.Level2Tax * 100);
                var invoiceNumber = DateTime.Now.ToString("ddHHmmssff").Remove(0, 1);
                var clerkId = string.IsNullOrEmpty(_easyIntegrator.TransFields.Cashier) ||
                              _easyIntegrator.TransFields.Cashier.Length < 10
                    ? _easyIntegrator.TransFields.Cashier
                    : _easyIntegrator.TransFields.Cashier.Substring(0, 9);

                var transDate = DateTime.Today.ToString("MMddyy");
                var transTime = DateTime.Now.ToString("HHmmss");

                var request = $@"{TRANSACTION_TYPE}^{transactionType}^{BASE_AMOUNT}^{baseAmount}^{TAX_AMOUNT}^{taxAmount}^{TIP_AMOUNT}^{tip}^{INVOICE_NUMBER}^{invoiceNumber}^{CLERK_ID}^{clerkId}^{MERCHANT_ID}^{_mid}^{TRANSACTION_DATE}^{transDate}^{TRANSACTION_TIME}^{transTime}^";

                internalLog($@"{request}");

                var buffer = FormatRequest(request);

                using (var clientStream = GetStream())
                {
                    if (clientStream == null)
                    {
                        MessageBus.Send(new IngenicoPaymentResponse
                        {
                            From = From,
                            TotalAmount = "0",
                            ResponseMessage = "Device communication error.",
                            MerchantId = _mid,
                            TransactionId = TransactionId
                        });

                        return;
                    }


                    MessageBus.Send(new UpdateProgressLabel() { Text = "Processing on Terminal: Waiting for Customer", IsWaitingMessage = true });

                    clientStream.Write(buffer, 0, buffer.Length);

                    var response = GetResponse(clientStream);
                    internalLog($@"{response}");

                    var responseCode = GetResponseFieldValue(response, RESPONSE_CODE);
                    var receipt = GetResponseFieldValue(response, CUSTOMER_RECEIPT);
                    responseCode = receipt.Contains("NOT COMPLETED") && responseCode == "555" ? "556" : responseCode;
                    var authNum = GetResponseFieldValue(response, APPROVAL_CODE);

                    //cancel partial approvals because we don't have a means to signify a partial approval to the customer yet
                    if (String.Equals(responseCode, "10") &&
                        !_easyIntegrator.ConfigFields.AllowPartialApprovals)
                    {
                        clientStream.Close();
                        // Only a void that went through turns the partial approval into 755.
                        if (CustomVoid("ICT" + invoiceNumber))
                            responseCode = "755";
                    }

                    MessageBus.Send(new IngenicoPaymentResponse
                    {
                        From = From,
                        CardAccount = GetResponseFieldValue(response, CARD_ACCOUNT),
                        CardIssuerCode = GetResponseFieldValue(response, CARD_ISSUER_CODE),
                        TotalAmount = responseCode.Equals("555") || responseCode.Equals("556")
                            ? "0"
                            : GetResponseFieldValue(response, TOTAL_AMOUNT),
                        InvoiceNumber = invoiceNumber,
                        ApprovalCode = string.IsNullOrEmpty(authNum) ? ParseAuthNumFromReceipt(receipt) : authNum,
                        ResponseCode = responseCode,
                        ResponseMessage = !ResponseCodeDescriptions.ContainsKey(responseCode) ? "Unknown Error" : ResponseCodeDescriptions[responseCode],
                        TransactionDate = GetResponseFieldValue(response, TRANSACTION_DATE),
                        TransactionTime = GetResponseFieldValue(response, TRANSACTION_TIME),
                        MerchantId = _mid,
                        SerialNumber = _sn,
                        DeviceId = DeviceId,
                        DeviceName = FriendlyDeviceName,
                        TransactionId = TransactionId,
                        UniqueTransId = UniqueTransId,
                        Receipt = CleanUpReceiptString(receipt)
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBus.Send(new LogMessage() { Text = "Exception in Ict250.SendSaleOrRefundRequest() : " + ex.Message });
            }
        }

        private string CleanUpReceiptString(string receipt)
        {
            receipt = receipt.Replace("\x001B", "");
            receipt = receipt.Replace("\x0017", "");
            receipt = receipt.Replace("\x001A", "");
            receipt = receipt.Replace("\n", Environment.NewLine);
            return receipt;
        }

        /// <summary>
        ///  Parses the auth number from the receipt.  This is required for TeleCheck Credits and any non-convenience
        /// </summary>
        private string ParseAuthNumFromReceipt(string receipt)
        {
            if (string.IsNullOrEmpty(receipt))
            {
                return string.Empty;
            }

            var foundStart = receipt.IndexOf("AUTH#:");
            if (foundStart < 0)
            {
                return string.Empty;
            }
            foundStart += "AUTH#:".Length;

            int foundStop = receipt.IndexOf(" ", foundStart);
            if (foundStop < 0)
            {
                foundStop = receipt.Length;
            }

            return receipt.Substring(foundStart, foundStop - foundStart);
        }

        /// <summary>
        ///  SendVoidRequest
        ///  \param - SendResults
        ///  \details If not sending the results, this add the fields needed for the response structure.
        /// </summary>
        private void SendVoidRequest(bool SendResults = true)
        {
            CheckForReadyTerminal();

            try
            {
                var originalTransId = _easyIntegrator.TransFields.UniqueTransRef.Remove(0, 3);  // 3 for  ICT
                var transDate = DateTime.Today.ToString("MMddyy");
                var transTime = DateTime.Now.ToString("HHmmss");

                var request = TRANSACTION_TYPE + "^" + "void" + "^" +
                              INVOICE_NUMBER + "^" + originalTransId + "^" +
                              MERCHANT_ID + "^" + _mid + "^" +
                              TRANSACTION_DATE + "^" + transDate + "^" +
                              TRANSACTION_TIME + "^" + transTime + "^";

                var buffer = FormatRequest(request);

                internalLog($"{request}");

                using (var clientStream = GetStream())
                {
                    clientStream.Write(buffer, 0, buffer.Length);
                    var response = GetResponse(clientStream);
                    internalLog($"{response}");
                    var responseCode = GetResponseFieldValue(response, RESPONSE_CODE);


                    if (SendResults)
                    {
                        MessageBus.Send(new IngenicoPaymentResponse
                        {
                            From = From,
                            ResponseCode = responseCode,
                            ResponseMessage = !ResponseCodeDescriptions.ContainsKey(responseCode) ? "Unknown Error" : ResponseCodeDescriptions[responseCode],
                            InvoiceNumber = originalTransId,
                            TransactionDate = GetResponseFieldValue(response, TRANSACTION_DATE),
                            TransactionTime = GetResponseFieldValue(response, TRANSACTION_TIME),
                            MerchantId = _mid,
                            SerialNumber = _sn,
                            DeviceId = DeviceId,
                            DeviceName = FriendlyDeviceName,
                            TransactionId = TransactionId,
                            UniqueTransId = UniqueTransId
                        });
                    }
                    else
                    {
                        _easyIntegrator.TransFields.TransType = "Void";
                        _easyIntegrator.ResultsFields.UniqueTransID = _easyIntegrator.TransFields.UniqueTransRef;
                        _easyIntegrator.ResultsFields.TransactionType = "Void";
                        _easyIntegrator.ResultsFields.AccountEntryMethod = "Token";
                        _easyIntegrator.ResultsFields.ResultMessage += "Pre-Trans Void";
                        _easyIntegrator.ResultsFields.BatchNumber = null;
                        _easyIntegrator.ResultsFields.MerchantId = _mid;

                        _easyIntegrator.ResultsFields.ResultStatus = (responseCode.Equals("00") || responseCode.Equals("10"));
                        _easyIntegrator.ResultsFields.Route = "Device";

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBus.Send(new LogMessage() { Text = "Exception in Ict250.SendVoidRequest() : " + ex.Message });
            }
        }

        private string GetResponseFieldValue(string response, string fieldName)
        {
            if (string.IsNullOrEmpty(response) || string.IsNullOrEmpty(fieldName))
            {
                return string.Empty;
            }

            var cleanResponse = new List<string>(response.Split('^'));
            for (int i = 0; i < cleanResponse.Count; i++)
            {
                if (cleanResponse[i].Equals(fieldName) && cleanResponse.Count > i + 1)
                {
                    return cleanResponse[i + 1];
                }
            }

            return string.Empty;
        }

        /// <summary>
        ///  CustomVoid will do a partial auth void on the transaction, and returns whether the void
        ///  was approved
        /// </summary>
        private bool CustomVoid(string ICTNumber)
        {
            var origTransFields = _easyIntegrator.TransFields.safeClone(_easyIntegrator);
            var origResultFields = _easyIntegrator.ResultsFields.clone2(_easyIntegrator);

            _easyIntegrator.TransFields.UniqueTransRef = ICTNumber;
            _easyIntegrator.ResultsFields.ResultStatus = false;

            try
            {
                SendVoidRequest(false);
            }
            catch (Exception e)
            {
                internalLog(e.InnerException?.ToString());
                _easyIntegrator.Log.log(e.InnerException?.ToString());
            }

            var voided = _easyIntegrator.ResultsFields.ResultStatus;
            _easyIntegrator.TransFields = origTransFields;
            _easyIntegrator.ResultsFields = origResultFields;
            CheckForReadyTerminal();
            return voided;
        }


        public void CloseBatch()
        {
            CheckForReadyTerminal();

            try
            {
                var transDate = DateTime.Today.ToString("MMddyy");
                var transTime = DateTime.Now.ToString("HHmmss");

                var request = TRANSACTION_TYPE + "^" + "settlement" + "^" +
                              CLERK_ID + "^" + _easyIntegrator.TransFields.Cashier + "^" +
                              MERCHANT_ID + "^" + _mid + "^" +
                              TRANSACTION_DATE + "^" + transDate + "^" +
                              TRANSACTION_TIME + "^" + transTime + "^";

                var buffer = FormatRequest(request);

                internalLog($"{request}");
                using (var clientStream = GetStream())
                {
                    clientStream.Write(buffer, 0, buffer.Length);

                    var response = GetResponse(clientStream);
                    internalLog($"{response}");

                    var responseCode = GetResponseFieldValue(response, RESPONSE_CODE);
                    var settlementReport = GetResponseFieldValue(response, SETTLEMENT_REPORT);

                    _easyIntegrator.ResultsFields.ResultStatus = responseCode.Equals("00");
                    string batchNumber;
                    _easyIntegrator.CloseBatchFields = ParseSettlementData(settlementReport, out batchNumber);

                    MessageBus.Send(new IngenicoPaymentResponse
                    {
                        From = From,
                        ResponseCode = responseCode,
                        ResponseMessage = responseCode.Equals("00") ? "Success" : "Failed",
                        TransactionDate = GetResponseFieldValue(response, TRANSACTION_DATE),
                        TransactionTime = GetResponseFieldValue(response, TRANSACTION_TIME),
                        MerchantId = _mid,
                        SerialNumber = _sn,
                        DeviceId = DeviceId,
                        TransactionId = TransactionId,
                        DeviceName = FriendlyDeviceName,
                        BatchNumber = batchNumber
                    });
                }
            }
            catch (Exception ex)
            {
                _easyIntegrator.Log.log("Exception in Ict250.CloseBatch() : " + ex.Message);
            }
        }

        private CloseBatchFields ParseSettlementData(string settlementReport, out string batchNumber)
        {
            var creditCount = 0;
            var debitCount = 0;
            var creditSettled = 0M;
            var debitSettled = 0M;
            //To parse into String[] [0]="TOTAL", [1]== Count and [2] == Amount

            batchNumber = string.Empty;

            if (string.IsNullOrEmpty(settlementReport))
            {
                return new CloseBatchFields();
            }

            try
            {
                var foundStart = settlementReport.IndexOf("TOTAL CREDIT", StringComparison.InvariantCultureIgnoreCase);
                if (foundStart >= 0)
                {
                    var totalStart = settlementReport.IndexOf("TOTAL", foundStart + 5, StringComparison.InvariantCultureIgnoreCase);
                    var foundStop = settlementReport.IndexOf("\n", totalStart, StringComparison.InvariantCultureIgnoreCase);
                    var splitSetlement = settlementReport.Substring(totalStart, foundStop - totalStart).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    if (splitSetlement.Length >= 3)
                    {
                        creditCount = StaticMethods.ParseInt(splitSetlement[1]);
                        creditSettled = StaticMethods.ParseDecimal(splitSetlement[2].Remove(0, 1));
                    }
                }

                foundStart = settlementReport.IndexOf("TOTAL DEBIT", StringComparison.InvariantCultureIgnoreCase);
                if (foundStart >= 0)
                {
                    var totalStart = settlementReport.IndexOf("TOTAL", foundStart + 5, StringComparison.InvariantCultureIgnoreCase);
                    var foundStop = settlementReport.IndexOf("\n", totalStart, StringComparison.InvariantCultureIgnoreCase);
                    var splitSetlement = settlementReport.Substring(totalStart, foundStop - totalStart).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    if (splitSetlement.Length >= 3)
                    {
                        debitCount = StaticMethods.ParseInt(splitSetlement[1]);
                        debitSettled = StaticMethods.ParseDecimal(splitSetlement[2].Remove(0, 1));
                    }
                }

                foundStart = settlementReport.IndexOf("BATCH #:", StringComparison.InvariantCultureIgnoreCase);
                if (foundStart >= 0)
                {
                    var foundStopBatch = foundStart + "BATCH #:".Length;
                    var foundStopEndBatch = settlementReport.IndexOf("\n", foundStopBatch, StringComparison.CurrentCultureIgnoreCase);
                    batchNumber = settlementReport.Substring(foundStopBatch, foundStopEndBatch - foundStopBatch).TrimStart('0');
                }

                return new CloseBatchFields
                {
                    CreditCount = creditCount,
                    CreditSettled = creditSettled,
                    DebitCount = debitCount,
                    DebitSettled = debitSettled
                };
            }
            catch (Exception ex)
            {
                _easyIntegrator.Log.log("Exception in Ict250.ParseSettlementData() : " + ex.Message);
                return new CloseBatchFields();
            }
        }

        #endregion


        public bool ActivateDevice()
        {
            IsActivated = Ping(false);
            return IsActivated;
        }

        public bool IsActive()
        {
            return IsActivated;
        }

        public UserControl GetUserControl()
        {
            return null;
        }

        public void HardReset()
        {
            return;
        }


        #region Embedded Devices Not Implemented

        public void OpenPort() //for embedded
        {
            throw new NotImplementedException();
        }

        public void SetActive(bool active)
        {
            throw new NotImplementedException();
        }

        public void Online()
        {
            return;
        }

        public void StopReading()
        {
            throw new NotImplementedException();
        }

        public void Offline()
        {
            return;
        }

        public void SetCard(bool debitEnabled)
        {
            throw new NotImplementedException();
        }

        public bool ForceOnLine()
        {
            throw new NotImplementedException();
        }

        public void SetPort(string portName)
        {
            return;
        }

        #endregion

        public bool RequestSignature()
        {
            MessageBus.Send(new LogMessage { Text = "Invalid transaction type attempted on iCT250 device" });
            MessageBus.Send(new IngenicoPaymentResponse
            {
                From = From,
                DeviceName = FriendlyDeviceName,
                TotalAmount = "0",
                ResponseMessage = "Invalid transaction type.",
                MerchantId = _mid,
                TransactionId = TransactionId
            });
            return false;
        }

        public bool DisplayText(string text)
        {
            _easyIntegrator.ResultsFields.ResultMessage = "Invalid transaction type.";
            return false;
        }

        public bool GetSignaturePic(string signature, string fileName)
        {
            throw new NotImplementedException();
        }

        public bool Reboot()
        {
            return false;
        }

        public bool ShowForm()
        {
            return false;
        }

        public void DisplayApproval(bool wasApproved)
        {
            throw new NotImplementedException();
        }

        public void Prepare(string amount)
        {
            throw new NotImplementedException();
        }


        #region Not in use currently

        public void SetMsr(byte[] config)
        {
            throw new NotImplementedException();
        }

        public void ResetPinpad()
        {
            return;
        }

        public void Displayline(string line)
        {
            throw new NotImplementedException();
        }

        public bool WaitForSignature()
        {
            throw new NotImplementedException();
        }

        public bool GetSignature(string approval)
        {
            throw new NotImplementedException();
        }

        public void PromptForSignature()
        {
            throw new NotImplementedException();
        }

        public bool RetrieveSignature(ref string signature, string approval)
        {
            throw new NotImplementedException();
        }

        public void SendResult(bool isApproved, string approvalResult)
        {
            throw new NotImplementedException();
        }

        public void CleanUp()
        {
            throw new NotImplementedException();
        }

        public bool FindTheDevice(bool forceIt)
        {
            throw new NotImplementedException();
        }

        public void Authorize(double amount, string transType)
        {
            throw new NotImplementedException();
        }

        public void SetIngenicoSwipeFields()
        {
            throw new NotImplementedException();
        }

        public void PostTransaction(bool justSignature)
        {
            throw new NotImplementedException();
        }

        public bool GetSignature(string approval, string Get_SignatureProperty, string Please_have_customer_sign_printed_receipt)
        {
            throw new NotImplementedException();
        }

        public string GetPin(string account, bool strictDebit, bool isReturn, decimal amt)
        {
            throw new NotImplementedException();
        }

        public bool ValidateSetup(ref string error)
        {
            throw new NotImplementedException();
        }

        public bool UpdateImage(string file)
        {
            throw new NotImplementedException();
        }

        public string TestGetSwipe()
        {
            // The iCT250 reads the card itself and hands no track data to the host.
            return string.Empty;
        }


        public string TestGiftGetSwipe()
        {
            throw new NotImplementedException();
        }

        public bool WaitingForResult()
        {
            throw new NotImplementedException();
        }

        #endregion

        #endregion
    }
}

namespace ZalraVex.Ict250
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    [CompilerGenerated]
    internal class Resource
    {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    var temp = new ResourceManager("ZalraVex.Ict250.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Payment,Card_Read,Signature_Capture,EMV_Hardware_Aware,Manual_Entry.
        /// </summary>
        internal static string DeviceCapabilities
        {
            get
            {
                return ResourceManager.GetString("DeviceCapabilities", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ICT250.
        /// </summary>
        internal static string DeviceName
        {
            get
            {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Net_Assembly,RapidConnect_Desktop_Library.
        /// </summary>
        internal static string LoadingType
        {
            get
            {
                return ResourceManager.GetString("LoadingType", resourceCulture);
            }
        }
    }
}
