/*
 * Uniform outcome of every command; Result carries command-specific JSON text.
 */
namespace LMSOfficeManage
{
    public class ManageResult
    {
        public bool Successfully { get; set; }
        public string Message { get; set; }
        public string Result { get; set; }
    }
}
