/*
 * Gathers into one object the XML parameters and field holders that a device driver works with,
 * and sends the driver's log lines onto the message bus. Every property except Log is settable and
 * starts as null. Log is a MessageBusLog created with the integrator; its two log overloads send
 * each line as a LogMessage, which Program's receiver hands to the logger.
 */
using System;
using System.Xml;
using Messaging;
using Messaging.Messages;
using ZalraVex.Interface;

namespace Implementations
{
    /// <summary>
    /// The parameters and fields of one device's transactions.
    /// </summary>
    public class EasyIntegrator : IEasyIntegrator
    {
        /// <summary>
        /// DeviceFinder writes the device's IP and TCP port into this document under Devices,
        /// Pinpads and ICT250, creating each element that is missing.
        /// </summary>
        public XmlDocument DocParams { get; set; }
        public ITransFields TransFields { get; set; }
        public IResultsFields ResultsFields { get; set; }
        public IConfigFields ConfigFields { get; set; }
        public ICloseBatchFields CloseBatchFields { get; set; }
        public CommunicationFields CommunicationFields { get; set; }
        public Utilities Utilities { get; set; }
        /// <summary>
        /// Created once for each integrator and read-only, as IEasyIntegrator exposes it.
        /// </summary>
        public ILog Log { get; } = new MessageBusLog();
    }

    /// <summary>
    /// Sends what a device logs to the service's log as a LogMessage.
    /// </summary>
    public class MessageBusLog : ILog
    {
        /// <summary>
        /// The verbosity is accepted but not read, so every line is sent whatever its level.
        /// </summary>
        public void log(string st, Verbosity verbosity = Verbosity.VERBOSE)
        {
            MessageBus.Send(new LogMessage { Text = st });
        }

        /// <summary>
        /// The depth is dropped, and the line goes out exactly as the plain overload sends it.
        /// </summary>
        public void log(string st, int depth, Verbosity verbosity = Verbosity.VERBOSE)
        {
            log(st, verbosity);
        }

        public void logRequest(string xmlParams, Verbosity verbosity = Verbosity.VERBOSE)
        {
            throw new NotImplementedException();
        }

        public void logReply(string xmlParams, Verbosity verbosity = Verbosity.VERBOSE)
        {
            throw new NotImplementedException();
        }

        public string LastException
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        public void setEI(IEasyIntegrator ei)
        {
            throw new NotImplementedException();
        }

        public string LocationId
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        public string ComputerId
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        public void logTemp(string st)
        {
            throw new NotImplementedException();
        }
    }
}
