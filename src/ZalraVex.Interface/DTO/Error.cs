/*
 * Pairs a string code with a string message.
 */
namespace ZalraVex.Interface.DTO
{
    public class Error
    {
        public string Code { get; set; }
        public string Message { get; set; }
    }
}
