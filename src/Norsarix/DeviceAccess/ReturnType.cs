namespace Norsarix.DeviceAccess
{
    /// <summary>
    /// A device reply: the raw value characters after the name echo, and the return code
    /// (255 is success). Data is null when the reply carried no data.
    /// </summary>
    public class ReturnType
    {
        public string Data;
        public int ReturnCode;

        public ReturnType(string data, int code)
        {
            Data = data;
            ReturnCode = code;
        }
    }
}
