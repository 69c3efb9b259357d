namespace HardwareLibrary
{
    /// <summary>
    /// What every cloud answer carries: whether it succeeded, and its status code.
    /// </summary>
    public class HttpResult
    {
        public bool Success { get; set; }
        public int StatusCode { get; set; }
    }
}
