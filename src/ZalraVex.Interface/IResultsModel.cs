/*
 * Declares six settable string properties for displaying a transaction result, with Balance held
 * as text rather than as a number.
 */
namespace ZalraVex.Interface
{
    public interface IResultsModel
    {
        string ResultTitle { get; set; }
        string ApprovalNumber { get; set; }
        string AvsResponse { get; set; }
        string CvvResponse { get; set; }
        string ResultMessage { get; set; }
        string Balance { get; set; }
    }
}
