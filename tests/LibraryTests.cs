/*
 * Unit tests of library helpers. Swipe parses and masks card track data and hashes the account,
 * using sentinel characters held in static state. Trans and TransLink classify and map transaction
 * types. SoftPayResponse parses tag^value^ replies. MagtekConfig and MagtekIPadConfig read and
 * write reader setting bytes. Last and Named are small extensions. The only shared state is the
 * Swipe sentinels, which the sentinel test resets in a finally block.
 */
using System;
using System.Linq;
using System.Xml;
using Xunit;
using ZalraVex.Interface;
using ZalraVex.Interface.SoftPay;

namespace CloudHardwareService.Tests
{
    public class SwipeTests
    {
        /// <summary>
        /// Track 1 in the standard magnetic stripe layout is %B, the account, ^name^ and data up to
        /// ?. Track 2 is ;, the account, =data and ?.
        /// </summary>
        private const string Track1And2 = "%B4111111111111111^DOE/JOHN^2512101?;4111111111111111=2512101?";

        [Fact]
        public void Track1And2GivesTheAccount()
        {
            Assert.Equal("4111111111111111", Swipe.getAccount(Track1And2));
            Assert.False(Swipe.isManualEntry(Track1And2));
        }

        [Theory]
        [InlineData(";5454545454545454=2612101?")]
        [InlineData(";B5454545454545454=2612101?")]
        [InlineData("abcdX;5454545454545454=2612101?")]
        public void Track2OnlyGivesTheAccount(string swipe)
        {
            // The account is taken from track 2 even with B after the ; or with other characters
            // before the ;.
            Assert.Equal("5454545454545454", Swipe.getAccount(swipe));
        }

        [Fact]
        public void KeyedEntryIsReturnedAsIs()
        {
            Assert.True(Swipe.isManualEntry("4111 1111 1111 1111"));
            // A bare digit string is taken as keyed entry and returned unchanged; the spaced form
            // above is also reported as manual entry.
            Assert.Equal("4111111111111111", Swipe.getAccount("4111111111111111"));
        }

        [Theory]
        [InlineData("%B4111111111111111^DOE/JOHN^2512101?")]
        [InlineData("%B4111111111111111^DOE/JOHN^2512101?;4111111111111111?")]
        [InlineData("%B4111111111111111DOE/JOHN2512101?;4111111111111111=2512101?")]
        [InlineData(";4111111111111111=25AB101?")]
        public void IncompleteTrackIsRejected(string swipe)
        {
            // The cases are: track 1 with no track 2, track 2 with no = separator, track 1 without
            // its ^ separators, and letters in the track 2 data. Each throws a plain Exception
            // carrying Swipe.swipeError.
            Assert.Equal(Swipe.swipeError, Assert.Throws<Exception>(() => Swipe.getAccount(swipe)).Message);
        }

        [Fact]
        public void AccountsAreMasked()
        {
            // Sixteen digits keep their first 6 and last 4, with the 6 between starred. Ten digits
            // are returned unchanged.
            Assert.Equal("411111******1111", Swipe.maskAccount("4111111111111111"));
            Assert.Equal("1234567890", Swipe.maskAccount("1234567890"));
            Assert.Equal("***1111", Swipe.truncateIfNeeded("XXXXXXXXXXXX1111"));
            Assert.Equal("***1111", Swipe.maskAndTruncate("1111"));
        }

        [Fact]
        public void HashIsOfTheAccountAlone()
        {
            var hash = Swipe.getHashedAccount(Track1And2);
            // Forty lowercase hex characters.
            Assert.Matches("^[0-9a-f]{40}$", hash);
            // The whole swipe and the bare account give the same hash, so only the account goes
            // into it.
            Assert.Equal(hash, Swipe.getHashedAccount("4111111111111111"));
            Assert.NotEqual(hash, Swipe.getHashedAccount("4111111111111112"));
            // A track-1-only swipe gives an empty hash here, while getAccount throws for the same
            // input in IncompleteTrackIsRejected.
            Assert.Equal("", Swipe.getHashedAccount("%B4111111111111111^DOE/JOHN^2512101?"));
        }

        [Fact]
        public void CustomSentinelsAreNormalized()
        {
            var doc = new XmlDocument();
            var sentinels = doc.CreateElement("Sentinels");
            sentinels.SetAttribute("T1Start", "!");
            sentinels.SetAttribute("T1End", "#");
            sentinels.SetAttribute("T2Start", "&");
            sentinels.SetAttribute("T2End", "*");
            try
            {
                Swipe.SetSentinels(sentinels);
                var swipe = "!B4111111111111111^DOE/JOHN^2512101#&4111111111111111=2512101*";
                Assert.True(Swipe.beginsWithSentinel(swipe));
                Swipe.normalize(ref swipe);
                // normalize swaps the custom sentinels for the standard %, ?, ; and ?, after which
                // the swipe parses like Track1And2.
                Assert.Equal(Track1And2, swipe);
                Assert.Equal("4111111111111111", Swipe.getAccount(swipe));

                // Blank sentinels are left alone.
                sentinels.SetAttribute("T1End", "");
                sentinels.SetAttribute("T2Start", "");
                sentinels.SetAttribute("T2End", "");
                Swipe.SetSentinels(sentinels);
                // With T1End, T2Start and T2End blank, only ! is replaced, and the standard ? and
                // ; already in the swipe stay as they are.
                swipe = "!B4111111111111111^DOE/JOHN^2512101?;4111111111111111=2512101?";
                Swipe.normalize(ref swipe);
                Assert.Equal(Track1And2, swipe);
            }
            finally
            {
                // An element with no attributes puts the standard sentinels back, which the assert
                // after the block confirms. Without this, later Swipe tests would parse with the
                // custom characters.
                Swipe.SetSentinels(doc.CreateElement("Sentinels"));
            }
            Assert.Equal(Swipe.T1_START, Swipe.t1Start);
        }
    }

    public class TransTests
    {
        [Fact]
        public void TransactionPredicates()
        {
            Assert.True(Trans.needsAccount(Trans.CREDIT_SALE));
            Assert.False(Trans.needsAccount(Trans.VOID));
            Assert.False(Trans.needsAccount(Trans.CREDIT_FORCE));
            // A blank type needs no account.
            Assert.False(Trans.needsAccount(" "));
            Assert.True(Trans.isQuickable(Trans.CREDIT_AUTH));
            Assert.False(Trans.isQuickable(Trans.QUICK_RETURN));
            Assert.False(Trans.needsIngenico(Trans.ACH_SALE));
            Assert.True(Trans.requiresReference(Trans.CREDIT_ADD_TIP));
            Assert.False(Trans.isVoid("creditvoid"));
        }

        [Fact]
        public void PassphraseRulesReadTheTransFields()
        {
            var transFields = new Implementations.TransFields(null) { TransType = Trans.CREDIT_SALE, UniqueTransRef = "ICT123456789" };
            Assert.True(Trans.isTransWithPassphrase(transFields));
            // With a CREDIT_SALE and an ICT-prefixed reference but no account data, a void
            // overrides parsing encryption and a sale does not.
            Assert.True(Trans.doesTrumpParsingEncryption(transFields, Trans.VOID));
            Assert.False(Trans.doesTrumpParsingEncryption(transFields, Trans.CREDIT_SALE));
            transFields.AccountData = "4111111111111111";
            // Once AccountData is set, the void no longer overrides it.
            Assert.False(Trans.doesTrumpParsingEncryption(transFields, Trans.VOID));
            transFields.TransType = Trans.QUICK_RETURN;
            Assert.False(Trans.isTransWithPassphrase(transFields));
        }

        [Fact]
        public void TransactionTypeStrings()
        {
            Assert.Equal(Trans.DEBIT_SALE, TransactionType.DebitSale.ToTransactionString());
            // 7 maps to the empty string.
            Assert.Equal("", ((TransactionType)7).ToTransactionString());
        }
    }

    public class TransLinkTests
    {
        [Fact]
        public void CommandsMapBothWays()
        {
            Assert.Equal(TransLink.CreditSale, "creditsale".ToTransLinkCommand(null));
            Assert.Equal(TransLink.VoiceAuth, "CreditForce".ToTransLinkCommand("123456"));
            // A CreditForce gives VoiceAuth when an approval code is given and FinalizeAuth when
            // it is blank.
            Assert.Equal(TransLink.FinalizeAuth, "CreditForce".ToTransLinkCommand(" "));
            Assert.Equal("", "GiftRedeem".ToTransLinkCommand(null));
            // Mapping back, the second argument "debit" turns CreditSale into DebitSale. Commands
            // with no mapping, such as AdjustTip, give an empty string.
            Assert.Equal("DebitSale", TransLink.CreditSale.FromTranLinkCommandToTransactionType("debit"));
            Assert.Equal("CreditSale", TransLink.CreditSale.FromTranLinkCommandToTransactionType(null));
            Assert.Equal("CreditForce", TransLink.VoiceAuth.FromTranLinkCommandToTransactionType(null));
            Assert.Equal("", TransLink.AdjustTip.FromTranLinkCommandToTransactionType(null));
        }

        [Fact]
        public void PinpadManagerListsThePinpads()
        {
            ITransLinkPinpadManager manager = new TransLinkPinpadManager();
            var pinpads = manager.GetAvailablePinpads().ToList();
            Assert.Equal(new[] { "MX 915", "MX 925", "Non-Sigcap" }, pinpads.Select(p => p.Name));
            // Of the three pinpads, exactly one has SignatureCapabable false, and it has no
            // PostTransactionForm.
            Assert.Null(pinpads.Single(p => !p.SignatureCapabable).PostTransactionForm);
        }
    }

    public class SoftPayResponseTests
    {
        [Fact]
        public void FieldsAreParsed()
        {
            // Tag 99999 stands alone between pairs, yet 11041 and 11009 are still read at their
            // tags, as the last two asserts show.
            var response = new SoftPayResponse("11001^4111111111111111^11002^2512^11003^1250^11004^OK1234^11006^1^11007^121326^11008^101530^99999^11041^2005^11009^42^");
            Assert.Equal("4111111111111111", response.CardAccountNumber);
            // 2512 comes back as 1225: the year-month order is turned to month-year.
            Assert.Equal("1225", response.CardExpirationDate);
            Assert.Equal(12.50m, response.TotalAmount);
            Assert.Equal("OK1234", response.ApprovalCode);
            Assert.Equal(CardType.Debit, response.CardType);
            // Date 121326 and time 101530 combine to 13 December 2026 at 10:15:30.
            Assert.Equal(new DateTime(2026, 12, 13, 10, 15, 30), response.TransactionDate);
            Assert.Equal(20.05m, response.AmountBalance);
            Assert.Equal(42, response.InvoiceNumber);
        }

        [Fact]
        public void TagAtTheEndThrows()
        {
            // A known tag with no value after it throws instead of being skipped.
            Assert.Throws<InvalidOperationException>(() => new SoftPayResponse("11001"));
        }
    }

    public class MagtekConfigTests
    {
        private static byte[] Config()
        {
            return new byte[] { 0, 0xC1, 0, 0x80, 0x8D, (byte)'*', 0x46 };
        }

        [Fact]
        public void ReaderConfigIsRead()
        {
            var config = new MagtekConfig(Config());
            Assert.True(config.ConfigurationLocked);
            Assert.True(config.BitmapLocked);
            Assert.True(config.RequireAuthentication);
            Assert.True(config.MaskingEnabled);
            Assert.Equal(1, config.Track1DropDown);
            Assert.Equal(3, config.Track2DropDown);
            Assert.Equal(0, config.Track3DropDown);
            Assert.True(config.Aamva);
            Assert.Equal('*', config.MaskCharacter);
            Assert.Equal(4, config.LeadingCharacters);
            Assert.Equal(6, config.TrailingCharacters);
        }

        [Fact]
        public void ShortConfigReadsAsUnset()
        {
            // A two-byte array has none of the later bytes, so track, mask and count settings read
            // as 0, a space or false. The lock flag still reads true from the bytes present.
            var config = new MagtekIPadConfig(new byte[] { 0, 0xFF });
            Assert.False(config.Aamva);
            Assert.Equal(0, config.Track1DropDown);
            Assert.Equal(' ', config.MaskCharacter);
            Assert.Equal(0, config.LeadingCharacters);
            Assert.True(config.ConfigurationLocked);
        }

        [Fact]
        public void IPadConfigIsWrittenInPlace()
        {
            var bytes = new byte[7];
            var config = new MagtekIPadConfig(bytes);
            config.setMSR(1, 2, 0, true);
            config.setMasking(true);
            // The setters write into the array passed to the constructor, so the changes show in
            // bytes.
            Assert.Equal(0x8D, bytes[4]);
            Assert.Equal(0x80, bytes[3]);
            Assert.Equal(3, config.Track2DropDown);
            Assert.True(config.EnableMasking);
            config.setMSR(7, 0, 2, false);
            config.setMasking(false);
            Assert.Equal(0x30, bytes[4]);
            Assert.False(config.MaskingEnabled);
            // setMSR reaches past the end of a four-byte array.
            Assert.Throws<IndexOutOfRangeException>(() => new MagtekIPadConfig(new byte[4]).setMSR(1, 1, 1, false));
        }
    }

    public class ExtenderTests
    {
        [Fact]
        public void LastKeepsTheTail()
        {
            // Last(n) keeps the last n characters, returns a shorter string whole, and returns
            // null for null.
            Assert.Equal("345", "12345".Last(3));
            Assert.Equal("12", "12".Last(4));
            Assert.Null(((string)null).Last(4));
        }

        [Fact]
        public void NamedComparesNameAndContent()
        {
            Assert.Equal(new Named<int> { Name = "a", Content = 1 }, new Named<int> { Name = "a", Content = 1 });
            // Names are compared case-sensitively, and an object of another type never equals a
            // Named.
            Assert.NotEqual(new Named<int> { Name = "a", Content = 1 }, new Named<int> { Name = "A", Content = 1 });
            Assert.NotEqual(new Named<int> { Name = "a", Content = 1 }, new Named<int> { Name = "a", Content = 2 });
            Assert.False(new Named<int> { Name = "a", Content = 1 }.Equals("a"));
        }
    }
}
