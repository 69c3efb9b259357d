using System;
using Implementations;
using Messaging;
using Messaging.Messages;
using TerminalStandIn;
using Xunit;
using ZalraVex.Interface;
using ZalraVex.Ict250;

namespace CloudHardwareService.Tests
{
    /// <summary>
    /// The iCT250 found through DeviceFinder, against the terminal stand-in.
    /// </summary>
    public class Ict250Tests : IDisposable
    {
        /// <summary>
        /// Port 0 makes the listener take a free port. The card limit is 5000 cents, or $50.00.
        /// </summary>
        private readonly Terminal _terminal = new Terminal(0, 5000);
        /// <summary>
        /// A new value for each instance, passed to the device and used in the collector's filter,
        /// so one test does not pick up another device's responses.
        /// </summary>
        private readonly string _from = Guid.NewGuid().ToString();
        private readonly Ict250 _device;
        private readonly EasyIntegrator _ei;
        private readonly System.Collections.Concurrent.BlockingCollection<IngenicoPaymentResponse> _responses;

        public Ict250Tests()
        {
            _terminal.Start();
            // Start runs first so that Port reports the port the listener actually bound, not 0.
            _device = (Ict250)StandIns.Ict250(_terminal.Port, _from, out _ei);
            _responses = StandIns.Collect<IngenicoPaymentResponse>(r => r.From == _from);
        }

        public void Dispose()
        {
            _device.Dispose();
            _terminal.Stop();
        }

        /// <summary>
        /// Amounts are in dollars here; the terminal works and answers in cents.
        /// </summary>
        private IngenicoPaymentResponse Run(string transType, decimal total = 0, decimal tip = 0)
        {
            _ei.TransFields.TransType = transType;
            _ei.TransFields.AmountTotal = total;
            _ei.TransFields.AmountTip = tip;
            _ei.TransFields.Cashier = "CASHIER1234";
            _device.DoTransaction();
            return _responses.Next();
        }

        [Fact]
        public void PingReadsTheTerminal()
        {
            Assert.True(_device.CheckConnection());
            Assert.Equal("ICT250", _device.DeviceName);
            // A ping that succeeds posts no response; only the failed check below does.
            Assert.Empty(_responses);

            _terminal.Stop();
            Assert.False(_device.CheckConnection());
            var response = _responses.Next();
            Assert.Equal("Device Connectivity Issue.", response.ResponseMessage);
            // The serial number and merchant id in the failure response can only come from the
            // earlier successful ping, which the terminal answers with merchantid, terminalid and
            // terminalserialnumber.
            Assert.Equal(_terminal.SerialNumber, response.SerialNumber);
            Assert.Equal(_terminal.MerchantId, response.MerchantId);
        }

        [Fact]
        public void SaleIsApproved()
        {
            var response = Run("CreditSale", 12.50m, 2.00m);

            Assert.Equal("00", response.ResponseCode);
            Assert.Equal("Approved", response.ResponseMessage);
            // The terminal adds the base and tip amounts, so a total of 1250 means the 2.00 tip is
            // counted within the 12.50 AmountTotal, not added on top.
            Assert.Equal("1250", response.TotalAmount);
            Assert.False(string.IsNullOrEmpty(response.ApprovalCode));
            Assert.Contains("AUTH#:" + response.ApprovalCode, response.Receipt);
            Assert.Equal("************1111", response.CardAccount);
            Assert.Equal(StandIns.DeviceId, response.DeviceId);
            Assert.Equal("Front Counter", response.DeviceName);
            Assert.Equal(_terminal.SerialNumber, response.SerialNumber);
        }

        [Fact]
        public void SaleOverTheLimitIsVoidedAndThenDeclined()
        {
            // 6000 cents are asked of a 5000-cent card: the terminal approves min(6000, 5000) =
            // 5000 with code 10, leaves the card at 0, and the device is expected to void that
            // approval.
            var response = Run("DebitSale", 60.00m);
            Assert.Equal("755", response.ResponseCode);
            Assert.Equal("Partial Approval Not Allowed. Approval Voided.", response.ResponseMessage);
            Assert.Equal("5000", response.TotalAmount);
            // Checks that the void the device sends by itself leaves TransType as DebitSale.
            Assert.Equal("DebitSale", _ei.TransFields.TransType);

            // The void gave the card its limit back: 50.00 is approved in full, then nothing is left.
            Assert.Equal("00", Run("CreditSale", 50.00m).ResponseCode);
            response = Run("CreditSale", 1.00m);
            Assert.Equal("51", response.ResponseCode);
            Assert.Equal("Declined", response.ResponseMessage);
        }

        [Fact]
        public void PartialApprovalThatIsNotVoidedStaysPartial()
        {
            // The terminal takes the sale, then no further connection, so the void fails.
            MessageBus.Receive<UpdateProgressLabel>(this, label =>
            {
                if (label.IsWaitingMessage)
                    _terminal.Stop();
            });
            // With the terminal stopped before the void can connect, the response keeps the
            // terminal's code 10 and the 5000 cents it approved out of 6000.
            var response = Run("DebitSale", 60.00m);
            Assert.Equal("10", response.ResponseCode);
            Assert.Equal("Partial Authorization Amount Approval", response.ResponseMessage);
            Assert.Equal("5000", response.TotalAmount);
        }

        [Fact]
        public void RefundIsApproved()
        {
            var response = Run("CreditReturn", 7.25m);
            Assert.Equal("00", response.ResponseCode);
            Assert.Equal("725", response.TotalAmount);
            Assert.Contains("REFUND", response.Receipt);
        }

        [Fact]
        public void VoidCancelsAnEarlierSale()
        {
            var sale = Run("CreditSale", 20.00m);
            // The void finds the sale by the invoice number the terminal stored it under;
            // UniqueTransRef carries that number after the ICT prefix.
            _ei.TransFields.UniqueTransRef = "ICT" + sale.InvoiceNumber;
            var response = Run("Void");
            Assert.Equal("00", response.ResponseCode);
            Assert.Equal(sale.InvoiceNumber, response.InvoiceNumber);

            // The terminal has already marked that sale voided, so a second void of the same
            // invoice gets 58.
            Assert.Equal("58", Run("Void").ResponseCode);
        }

        [Fact]
        public void CloseBatchGivesTheTotals()
        {
            // The card goes 5000 → 3000 → 2000 (the 1.00 tip is inside 10.00), then the 500 refund
            // brings it back to 2500, so every step is approved in full. Settlement nets 2000 +
            // 1000 − 500 = 2500, which is 25.00.
            Run("CreditSale", 20.00m);
            Run("CreditSale", 10.00m, 1.00m);
            Run("CreditReturn", 5.00m);
            var response = Run("CloseBatch");

            Assert.Equal("00", response.ResponseCode);
            Assert.Equal("Success", response.ResponseMessage);
            Assert.Equal("1", response.BatchNumber);
            Assert.True(_ei.ResultsFields.ResultStatus);
            // CreditCount counts the refund along with the two sales.
            Assert.Equal(3, _ei.CloseBatchFields.CreditCount);
            Assert.Equal(25.00m, _ei.CloseBatchFields.CreditSettled);
            Assert.Equal(0, _ei.CloseBatchFields.DebitCount);

            // Settlement clears the sales and moves to the next batch number, so the second close
            // reports batch 2 with no credits.
            Assert.Equal("2", Run("CloseBatch").BatchNumber);
            Assert.Equal(0, _ei.CloseBatchFields.CreditCount);
        }

        [Fact]
        public void OtherTypesAreInvalid()
        {
            Assert.Equal("Invalid transaction type.", Run("GiftBalance").ResponseMessage);

            Assert.False(_device.RequestSignature());
            Assert.Equal("Invalid transaction type.", _responses.Next().ResponseMessage);
            // DisplayText is checked through ResultsFields, not through a collected response.
            Assert.False(_device.DisplayText("hello"));
            Assert.Equal("Invalid transaction type.", _ei.ResultsFields.ResultMessage);
        }
    }
}
