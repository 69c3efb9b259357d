/*
 * Declares a reporting component: a string date range, report text and file name, open-batch and
 * history reports written to a file or not, each returning bool, plus Clear.
 */
namespace ZalraVex.Interface
{
    public interface IReportsFields
    {
        string DateTimeStart { get; set; }
        string DateTimeEnd { get; set; }
        string ReportData { get; set; }
        string ReportFileName { get; set; }
        bool ReportOpenBatchToFile(string fileName);
        bool ReportTransactionsToFile(string fileName, string fromDate, string toDate);
        bool ReportOpenBatch();
        bool ReportHistory();
        void Clear();
    }
}
