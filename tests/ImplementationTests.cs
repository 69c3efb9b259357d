/*
 * Checks SoftPayRequest.ToCommandString, which writes tag^value^ pairs, and SoftPayRequest.Crc,
 * which folds characters together with XOR. Also checks that ServiceLayer.GetEnvironment gives a
 * cloud URL for each value of the static CloudEnvironment. The environment test saves both static
 * settings and puts them back in a finally block, so other tests see them unchanged.
 */
using System.Globalization;
using Implementations;
using Xunit;
using ZalraVex.Interface;
using ZalraVex.Interface.SoftPay;
using static Implementations.ServiceLayer;

namespace CloudHardwareService.Tests
{
    public class SoftPayRequestTests
    {
        [Theory]
        [InlineData("en-US")]
        [InlineData("fr-CA")]
        public void CommandStringHoldsTheFields(string culture)
        {
            var ei = new EasyIntegrator { DocParams = StaticMethods.BuildParamsDocument("") };
            var request = new SoftPayRequest
            {
                OperationId = 1,
                TransactionId = 16,
                BaseAmount = 12.5m,
                TaxAmount = 1.25,
                ClerkId = "JOHNDOE",
                CardType = CardType.Debit,
                PaymentType = ZalraVex.Interface.SoftPay.PaymentType.EBTCard,
                InvoiceNumber = 42
            };

            var saved = CultureInfo.CurrentCulture;
            // fr-CA uses a comma as its decimal separator, so getting the same string under both
            // cultures shows the amounts are formatted the same whatever the current culture is.
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            try
            {
                // BaseAmount 12.5 becomes 1250 and TaxAmount 1.25 becomes 125, both in cents.
                // ClerkId JOHNDOE is cut to its first four characters, JOHN, and InvoiceNumber 42
                // goes under 10032.
                Assert.Equal("10001^1^10002^16^10007^1250^10008^125^10010^JOHN^10022^65664^10030^1^10062^8^10032^42^", request.ToCommandString(ei));
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }

        [Fact]
        public void ForceBaseBecomesASale()
        {
            var ei = new EasyIntegrator { DocParams = StaticMethods.BuildParamsDocument("") };
            var request = new SoftPayRequest { OperationId = 306, TransactionId = 1 };

            // Operation 306 comes out as operation 1. Tags 10007, 10008, 10010 and 10032 are
            // missing, so zero amounts, an unset clerk and a zero invoice number are left out of
            // the string.
            Assert.Equal("10001^1^10002^1^10022^65613^10030^0^10062^0^", request.ToCommandString(ei));
        }

        [Fact]
        public void CrcXorsTheCharacters()
        {
            // 'A' (0x41) XOR 'B' (0x42) gives 0x03. An empty string gives 0, the starting value.
            Assert.Equal((char)0x03, SoftPayRequest.Crc("AB"));
            Assert.Equal((char)0, SoftPayRequest.Crc(""));
            Assert.Equal((char)('1' ^ '0' ^ '^'), SoftPayRequest.Crc("10^"));
        }
    }

    /// <summary>
    /// The shared collection name keeps this class from running in parallel with other
    /// Cloud-collection tests, since it changes static settings.
    /// </summary>
    [Collection("Cloud")]
    public class GetEnvironmentTests
    {
        [Theory]
        [InlineData(null, "https://cloud-staging.vendor.example")]
        [InlineData(Environments.Production, "https://cloud.vendor.example")]
        [InlineData(Environments.Production2, "https://cloud2.vendor.example")]
        [InlineData(Environments.Staging, "https://cloud-staging.vendor.example")]
        [InlineData(Environments.Staging2, "https://cloud-staging2.vendor.example")]
        [InlineData(Environments.Dev, "https://cloud-dev.vendor.example")]
        [InlineData(Environments.Sandbox, "https://cloud-sandbox.vendor.example")]
        [InlineData(Environments.System, "https://cloud-system.vendor.example")]
        [InlineData(Environments.Localhost, "http://localhost:54769/")]
        [InlineData(Environments.Preview, "https://cloud-preview.vendor.example")]
        [InlineData(Environments.StressTest, "https://cloud-stresstest.vendor.example")]
        [InlineData(Environments.Custom, "http://127.0.0.1:1/")]
        public void EachEnvironmentHasItsCloud(Environments? environment, string url)
        {
            var saved = CloudEnvironment;
            var savedCustom = CustomCloudEnvironment;
            try
            {
                CloudEnvironment = environment;
                // Only the Custom case reads this value; the other cases give their fixed URLs
                // whatever it is.
                CustomCloudEnvironment = "http://127.0.0.1:1/";
                Assert.Equal(url, new ServiceLayer().GetEnvironment);
            }
            finally
            {
                CloudEnvironment = saved;
                CustomCloudEnvironment = savedCustom;
            }
        }
    }
}
