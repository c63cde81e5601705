using System;
using System.IO;
using System.Net;
using AlteLio;

namespace Norsarix.DeviceAccess
{
    /// <summary>
    /// Reads and writes through a web server on the monitor's network card. Each request is the
    /// UDP packet of UDPComms3x, hex-encoded in the query of a GET to baseURL; the body of the
    /// answer is the hex-encoded reply packet.
    /// </summary>
    public class WebGet3x : UDPComms3x
    {
        /// <summary>
        /// http(s)://host[:port]/ , ending in "/".
        /// </summary>
        public string baseURL = "";
        public ProxyMode proxyMode = ProxyMode.None;
        public string userSpecifiedProxy = "";

        public WebGet3x(MainApp Parent) : base(Parent)
        {
        }

        public override string GetPortName()
        {
            return baseURL;
        }

        public override string UDPSendRecieve(string packetString)
        {
            string body = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(baseURL + "?" + HexEncode(packetString));
                request.Timeout = ReadTimeout * 2;
                request.ReadWriteTimeout = ReadTimeout * 2;
                if (proxyMode == ProxyMode.None)
                    request.Proxy = null;
                else if (proxyMode == ProxyMode.Windows)
                    request.Proxy = WebRequest.GetSystemWebProxy();
                else
                    request.Proxy = new WebProxy(userSpecifiedProxy);
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    body = reader.ReadToEnd().Trim();
            }
            catch (WebException e)
            {
                if (e.Status == WebExceptionStatus.Timeout)
                    RaiseException(ReturnCode.timeout, null);
                else
                    RaiseException(ReturnCode.port_error, null);
            }
            catch (Exception)
            {
                RaiseException(ReturnCode.port_error, null);
            }
            return HexDecode(body);
        }
    }
}
