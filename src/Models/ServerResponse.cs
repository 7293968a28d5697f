namespace ZALRIREN.Framework.Models
{
    /// <summary>
    /// The outcome of a service call.
    /// </summary>
    public class ServerResponse
    {
        public string error_code { get; set; }

        public string error_info { get; set; }
    }
}
