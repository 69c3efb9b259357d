// Stand-in for the Ingenico iCT250 payment terminal, which can't be had here. It speaks the
// exchange that Ict250 writes and reads over TCP on 127.0.0.1 and does the terminal's work for one
// test card: sales up to the card's limit, refunds, voids and the settlement of its batch.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TerminalStandIn
{
    public class Terminal
    {
        private const byte ACK = 6;
        private const string CardAccount = "************1111";

        private readonly TcpListener _listener;
        private readonly object _lock = new object();
        private readonly Dictionary<string, Sale> _sales = new Dictionary<string, Sale>();
        private int _cardLeft;
        private int _approvalCode = 100000;
        private int _batchNumber = 1;

        private class Sale
        {
            public string Type;
            public int Amount;
            public bool Voided;
        }

        /// <summary>
        /// Listens on 127.0.0.1; port 0 takes a free one. The card approves up to its limit, in cents.
        /// </summary>
        public Terminal(int port, int cardLimit)
        {
            _cardLeft = cardLimit;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public string MerchantId { get; set; } = "000000000001";
        public string TerminalId { get; set; } = "00000001";
        public string SerialNumber { get; set; } = "SN00000001";

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public static void Main(string[] args)
        {
            var terminal = new Terminal(int.Parse(args[0]), args.Length > 1 ? int.Parse(args[1]) : 100000);
            terminal.Start();
            Console.WriteLine("iCT250 stand-in listening on 127.0.0.1:" + terminal.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var client = _listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException)
                {
                    // stopped
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        /// <summary>
        /// Each request is a 5-digit length and name^value^ fields. Ict250 counts one byte less than
        /// it sends, so length + 1 bytes are read. The reply is framed the same way with its exact
        /// length, and Ict250 answers it with one ACK byte.
        /// </summary>
        private void Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                while (true)
                {
                    var length = ReadExactly(stream, 5);
                    if (length == null)
                        return;
                    var request = ReadExactly(stream, int.Parse(length) + 1);
                    if (request == null)
                        return;
                    var reply = Encoding.ASCII.GetBytes(Answer(Fields(request)));
                    var framed = Encoding.ASCII.GetBytes(reply.Length.ToString("D5")).Concat(reply).ToArray();
                    stream.Write(framed, 0, framed.Length);
                    if (stream.ReadByte() != ACK)
                        return;
                }
            }
        }

        private static string ReadExactly(NetworkStream stream, int count)
        {
            var buffer = new byte[count];
            var offset = 0;
            while (offset < count)
            {
                var read = stream.Read(buffer, offset, count - offset);
                if (read <= 0)
                    return null;
                offset += read;
            }
            return Encoding.ASCII.GetString(buffer);
        }

        private static Dictionary<string, string> Fields(string request)
        {
            var parts = request.Split('^');
            var fields = new Dictionary<string, string>();
            for (var i = 0; i + 1 < parts.Length; i += 2)
                fields[parts[i]] = parts[i + 1];
            return fields;
        }

        private string Answer(Dictionary<string, string> request)
        {
            string type;
            request.TryGetValue("transactiontype", out type);
            lock (_lock)
            {
                switch (type)
                {
                    case "ping":
                        return Reply(request, "00", "merchantid", MerchantId, "terminalid", TerminalId, "terminalserialnumber", SerialNumber);
                    case "sale":
                        return SaleReply(request);
                    case "refund":
                        return RefundReply(request);
                    case "void":
                        return VoidReply(request);
                    case "settlement":
                        return SettlementReply(request);
                    default:
                        return Reply(request, "12");
                }
            }
        }

        private static int Amount(Dictionary<string, string> request, string name)
        {
            string value;
            return request.TryGetValue(name, out value) && int.TryParse(value, out var amount) ? amount : 0;
        }

        /// <summary>
        /// The tax is level 2 data within the base amount, so the total is base and tip.
        /// </summary>
        private static int Total(Dictionary<string, string> request)
        {
            return Amount(request, "baseamount") + Amount(request, "tipamount");
        }

        private string SaleReply(Dictionary<string, string> request)
        {
            var asked = Total(request);
            if (asked <= 0)
                return Reply(request, "13", "totalamount", "0");
            if (_cardLeft <= 0)
                return Reply(request, "51", "totalamount", "0", "cardaccount", CardAccount, "customerreceipt", Receipt("SALE", 0, null, "DECLINED"));

            var approved = Math.Min(asked, _cardLeft);
            _cardLeft -= approved;
            var code = (++_approvalCode).ToString();
            _sales[request["invoicenumber"]] = new Sale { Type = "sale", Amount = approved };
            return Reply(request, approved < asked ? "10" : "00", "approvalcode", code, "totalamount", approved.ToString(),
                "cardaccount", CardAccount, "cardissuercode", "VI", "customerreceipt", Receipt("SALE", approved, code, "APPROVED"));
        }

        private string RefundReply(Dictionary<string, string> request)
        {
            var amount = Total(request);
            if (amount <= 0)
                return Reply(request, "13", "totalamount", "0");

            _cardLeft += amount;
            var code = (++_approvalCode).ToString();
            _sales[request["invoicenumber"]] = new Sale { Type = "refund", Amount = amount };
            return Reply(request, "00", "approvalcode", code, "totalamount", amount.ToString(),
                "cardaccount", CardAccount, "cardissuercode", "VI", "customerreceipt", Receipt("REFUND", amount, code, "APPROVED"));
        }

        private string VoidReply(Dictionary<string, string> request)
        {
            Sale sale;
            if (!request.TryGetValue("invoicenumber", out var invoice) || !_sales.TryGetValue(invoice, out sale) || sale.Voided)
                return Reply(request, "58");

            sale.Voided = true;
            _cardLeft += sale.Type == "sale" ? sale.Amount : -sale.Amount;
            return Reply(request, "00", "totalamount", sale.Amount.ToString(), "invoicenumber", invoice);
        }

        /// <summary>
        /// Settles the batch: every sale and refund not voided, on the card's credit side, net of
        /// refunds. The batch then starts again under the next number.
        /// </summary>
        private string SettlementReply(Dictionary<string, string> request)
        {
            var settled = _sales.Values.Where(s => !s.Voided).ToList();
            var net = settled.Sum(s => s.Type == "sale" ? s.Amount : -s.Amount);
            var report = new StringBuilder()
                .Append("BATCH #:").Append(_batchNumber.ToString("D6")).Append('\n')
                .Append("TOTAL CREDIT\n")
                .Append("SALE ").Append(settled.Count(s => s.Type == "sale")).Append(' ').Append(Dollars(settled.Where(s => s.Type == "sale").Sum(s => s.Amount))).Append('\n')
                .Append("REFUND ").Append(settled.Count(s => s.Type == "refund")).Append(' ').Append(Dollars(settled.Where(s => s.Type == "refund").Sum(s => s.Amount))).Append('\n')
                .Append("TOTAL ").Append(settled.Count).Append(' ').Append(Dollars(net)).Append('\n')
                .Append("TOTAL DEBIT\n")
                .Append("TOTAL 0 ").Append(Dollars(0)).Append('\n')
                .ToString();
            _sales.Clear();
            _batchNumber++;
            return Reply(request, "00", "settlementreport", report);
        }

        private static string Dollars(int cents)
        {
            return "$" + (cents / 100m).ToString("0.00", CultureInfo.InvariantCulture);
        }

        private string Receipt(string title, int cents, string approvalCode, string result)
        {
            var receipt = new StringBuilder(title).Append('\n')
                .Append("MID: ").Append(MerchantId).Append(" TID: ").Append(TerminalId).Append('\n')
                .Append("CARD: ").Append(CardAccount).Append('\n')
                .Append("TOTAL: ").Append(Dollars(cents)).Append('\n');
            if (approvalCode != null)
                receipt.Append("AUTH#:").Append(approvalCode).Append(' ').Append('\n');
            return receipt.Append(result).Append('\n').ToString();
        }

        /// <summary>
        /// The reply: transaction type, response code, the request's date and time, then the fields.
        /// </summary>
        private static string Reply(Dictionary<string, string> request, string responseCode, params string[] fields)
        {
            var reply = new StringBuilder();
            Append(reply, "transactiontype", request.TryGetValue("transactiontype", out var type) ? type : "");
            Append(reply, "responsecode", responseCode);
            foreach (var name in new[] { "transactiondate", "transactiontime" })
                if (request.TryGetValue(name, out var value))
                    Append(reply, name, value);
            for (var i = 0; i + 1 < fields.Length; i += 2)
                Append(reply, fields[i], fields[i + 1]);
            return reply.ToString();
        }

        private static void Append(StringBuilder reply, string name, string value)
        {
            reply.Append(name).Append('^').Append(value).Append('^');
        }
    }
}
