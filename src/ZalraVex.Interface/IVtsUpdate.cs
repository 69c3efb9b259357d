namespace ZalraVex.Interface
{
    /// <summary>
    /// Interface for a VTS version/image updater
    /// </summary>
    public interface IVtsUpdate
    {
        /// <summary>
        /// Sends every pending VTS update in a single call.
        /// </summary>
        void sendAllVts();
    }
}
