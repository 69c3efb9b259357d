/*
 * Declares two enums whose members take default values counting up from zero.
 */
namespace ZalraVex.Interface
{
    public enum DuplicateStatus
    {
        NotDuplicate,
        Duplicate,
        ReportExisting
    }
    public enum DialogType
    {
        Info,
        ContextualQuestion
    }
}
