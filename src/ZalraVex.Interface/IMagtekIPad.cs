/*
 * Describes a device wrapper with a connection lifecycle, steps for amounts, messages, approval
 * and signature, and a set of timeouts, and exposes its underlying IPAD object as pp.
 */
namespace ZalraVex.Interface
{
    using IPADLib;

    public interface IMagtekIPad
    {
        /// <summary>
        /// Timeouts are bytes, so each one ranges from 0 to 255.
        /// </summary>
        byte SWIPE_TIMEOUT { get; }
        byte DEFAULT_SIGNATURE_TIMEOUT { get; }
        byte AMOUNT_CONFIRMATION_TIMEOUT { get; }
        byte DISPLAY_PROCESSING_TIMEOUT { get; }
        byte REQUEST_PIN_TIMEOUT { get; }
        string REQUESTSIGNATURE { get; }
        string SHOWSIGNATURE { get; }
        string SIGNATURETIMEOUT { get; }
        SignatureState SignatureState { get; set; }
        bool RequestSignatureCapture { get; set; }
        IPAD pp { get; set; }

        void Dispose();
        void Prepare(string amount);
        void DisplayApproval(bool wasApproved);
        void displayAndWait(byte timeout, DisplayMsg message);
        bool RequestSignature();
        bool isConnected();
        void reset();
        void SetMsr(byte[] config);
        void disconnect();
        bool connect();
    }
}
