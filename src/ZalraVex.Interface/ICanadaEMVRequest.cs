/*
 * Contract for objects that expose a read-only id and build a request string.
 */
namespace ZalraVex.Interface
{
    public interface ICanadaEMVRequest
    {
        string transID { get; }

        string buildRequest( 
            bool manual , IEasyIntegrator ei );
    }
}
