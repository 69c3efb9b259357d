/*
 * A single configuration flag that says whether partial approvals are allowed.
 */
namespace ZalraVex.Interface
{
    public interface IConfigFields
    {
        bool AllowPartialApprovals { get; set; }
    }
}
