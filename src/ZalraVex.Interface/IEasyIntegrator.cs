/*
 * What a device driver reaches through its integrator: the XML parameters, the field holders of
 * one transaction, and a log it cannot replace.
 */
namespace ZalraVex.Interface
{
    using System.Xml;

    public interface IEasyIntegrator
    {
        XmlDocument DocParams { get; set; }
        ITransFields TransFields { get; set; }
        IResultsFields ResultsFields { get; set; }
        IConfigFields ConfigFields { get; set; }
        ICloseBatchFields CloseBatchFields { get; set; }
        ILog Log { get; }
    }
}
