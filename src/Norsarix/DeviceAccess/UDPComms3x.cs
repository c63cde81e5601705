/*
 * Exchanges request and reply packets with a remote unit over UDP. RawTransaction picks a read,
 * write or generic-read routine by type code. Each routine builds a 4-byte header plus name text
 * with constructPacket, sends it through UDPSendRecieve and checks the header of the reply. All
 * calls share one UdpClient, bound to a free local port, and one destination endpoint, which is
 * set by the address constructor or built from monitorAddress and monitorPort on the first send.
 * Errors go through the base class's RaiseException, and the routines return null for a missing or
 * malformed reply.
 */
using System;
using System.Net;
using System.Net.Sockets;
using AlteLio;
using System.Text;

namespace Norsarix.DeviceAccess
{
    /// <summary>
    /// Class for reading and writing data to SM3X CM111 and Enaserver units via UDP Ethernet
    /// </summary>
    public class UDPComms3x : BaseProtocol
    {
        public string monitorAddress = "";
        public int monitorPort = 54321;
        /// <summary>
        /// Stays null after the one-argument constructor until UDPSendRecieve first builds it.
        /// </summary>
        private IPEndPoint endpoint = null;
        private UdpClient socket = null;
        /// <summary>
        /// Together with the header size this fixes the send buffer at 139 bytes, so longer packet
        /// strings are cut off at that length.
        /// </summary>
        private const int payloadMaxSize = 135;
        private const int packetHeaderSize = 4;
        /// <summary>
        /// Initialise the devices address and open the connection
        /// </summary>

        public UDPComms3x(MainApp Parent, string address, int port) : base(Parent)
        {
            System.Diagnostics.Debug.Write("UDPComms3x()\r\n");
            monitorAddress = address;
            monitorPort = port;
            endpoint = new IPEndPoint(IPAddress.Parse(address), port);
            // Port 0 binds any free local port; replies must come back to this same socket.
            socket = new UdpClient(0);
            // The socket waits twice the protocol's ReadTimeout; SetReadTimeout keeps the same
            // doubling.
            socket.Client.ReceiveTimeout = ReadTimeout * 2;
        }
        public UDPComms3x(MainApp Parent) : base(Parent)
        {
            System.Diagnostics.Debug.Write("UDPComms3x()\r\n");
            socket = new UdpClient(0);
            socket.Client.ReceiveTimeout = ReadTimeout *2;
        }


        public override void Disconnect()
        {
        }
        public override void RefreshPort()
        {
        }
        public override int SetReadTimeout(int t)
        {
            if (socket!=null) socket.Client.ReceiveTimeout = t *2;
            return base.SetReadTimeout(t);
        }
        public override string GetPortName()
        {
            // Reports the explicit endpoint that sends here go to.
            return endpoint != null ? endpoint.ToString() : monitorAddress;
        }
        public override ReturnType RawTransaction(string param, char type, string data, char dest_addr)
        {
            // Code 1 is a read and code 3 is a write; any other code is first reported as
            // operation_not_supported and then passed on as a raw packet type.
            if (type == (char)1)
            {
                return UDPReadVariable(param, data, dest_addr);
            }
            else if (type == (char)3)
            {
                return UDPWriteVariable(param, data, dest_addr);
            }
            else
            {
                RaiseException(ReturnCode.operation_not_supported,null);
                return UDPReadVariableEx(type,param, data, dest_addr);
            }
        }

        public virtual string UDPSendRecieve(string packetString)
        {
            int sendSize=0;
            byte[] sendData = new byte[payloadMaxSize + packetHeaderSize];

            //encode into uint8_t
            for (int i = 0; i < packetString.Length && i < (sendData.Length); i++)
            {
                // Each char keeps only its low 8 bits, so the header chars from constructPacket go
                // out as single bytes.
                sendData[i] = (byte)packetString[i];
                sendSize = i + 1;
            }
            IPEndPoint source = new IPEndPoint(IPAddress.Any, 0);

            //remove any messages waiting to be received
            try
            {
                while (socket.Available > 0) socket.Receive(ref source);//remove lost messages
            }
            catch (SocketException)
            {
                RaiseException(ReturnCode.port_error,null);
            }
            if (endpoint == null)
            {
                IPAddress monitorIp;
                // A monitorAddress that does not parse as an IP address gives port_error and a
                // null reply.
                if (IPAddress.TryParse(monitorAddress, out monitorIp)) endpoint = new IPEndPoint(monitorIp, monitorPort);
                else { RaiseException(ReturnCode.port_error,null); return null; }
            }
            //send the request
            socket.Send(sendData, sendSize, endpoint);

            // get response
            byte[] recvData = null;
            try
            {
                recvData = socket.Receive(ref source);
                // A datagram from any other address or port is dropped and null is returned,
                // without waiting again.
                if (!source.Equals(endpoint))
                {
                    return null;//discard 
                }

            }
            catch (System.Threading.ThreadInterruptedException e)
            {
                throw e;
            }
            catch (SocketException e)
            {
                // 10060 is the Winsock timed-out code, raised when ReceiveTimeout expires.
                if (e.ErrorCode==10060) RaiseException(ReturnCode.timeout,null);
                else RaiseException(ReturnCode.port_error,null);
            }
            catch (Exception )
            {
                RaiseException(ReturnCode.port_error, null);
            }
            //encode into string
            if (recvData == null || recvData.Length < packetHeaderSize)
            {
                return null;
            }
            StringBuilder receive = new StringBuilder();
            // Mirrors the send encoding, one char per byte, so callers can read header fields back
            // by casting chars to byte.
            foreach (byte b in recvData)
                receive.Append((char)b);
            return receive.ToString();
        }


        /// <summary>
        /// Header layout: byte 0 holds dest_addr in its high nibble, byte 1 is zero, byte 2 is the
        /// combined name length and byte 3 the packet type. For dest 2, name "AB" and extension
        /// "12", this gives 0x20, 0x00, 0x04, type, then "AB12".
        /// </summary>
        public string constructPacket(int packetType, string parameterName, string parameterNameExtension,char dest_addr)
		{
			if (parameterName == null) parameterName = "";
			if (parameterNameExtension == null) parameterNameExtension = "";
			int nodeaddr = dest_addr<<4;
			int paramSize = parameterName.Length + parameterNameExtension.Length;
			int packetTypeCode = packetType;
			StringBuilder outbuff = new StringBuilder();
			outbuff.Append((char)nodeaddr);
			outbuff.Append((char)0x00);
			outbuff.Append((char)paramSize);
			outbuff.Append((char)packetTypeCode);
			outbuff.Append(parameterName + parameterNameExtension);
			return outbuff.ToString();
		}
        public ReturnType UDPReadVariableEx(char packetType, string parameterName, string parameterNameExtension,char dest_addr)
        {
            string packet = constructPacket((int)packetType, parameterName, parameterNameExtension,dest_addr);
            string receive = UDPSendRecieve(packet);
            // The reply needs the header plus at least one payload byte.
            if (receive == null || receive.Length < (packetHeaderSize + 1))
            {
                return null;
            }
            // Reply byte 0 packs the source address in its low nibble and the destination in its
            // high nibble, matching the request layout.
            int nodestat= (byte)receive[0];
            int src_addr = (nodestat & 0x0F);
            int dest_addr_ = (nodestat & 0xF0)>>4;
            int status = (byte)receive[1];
            int payloadsize= (byte)receive[2];
            int packetType_ = (byte)receive[3];
            if (payloadsize < (1)) return null;

            // Status bit 0x10 marks an error reply; byte 4 then holds the error code, which is
            // raised and also returned with null data.
            if ((status & 0x10)!=0)
            {
                RaiseException((ReturnCode)receive[4], parameterName);
                return new ReturnType(null, (int)receive[4]);
            }
            // On success the payload after the 4-byte header is returned with code 0xFF, with no
            // check that it echoes the name.
            return new ReturnType(receive.Substring(packetHeaderSize), (int)0xFF);
        }
        /// <summary>
        /// This is the real deal. Sends a packet to the target system & reads a response back.
        /// </summary>
        public ReturnType UDPReadVariable(string parameterName, string parameterNameExtension,char dest_addr)
        {
            string packet = constructPacket(1, parameterName, parameterNameExtension,dest_addr);
            string receive = UDPSendRecieve(packet);
            if (receive == null || receive.Length < (packetHeaderSize + 1))
            {
                // Unlike UDPReadVariableEx, a missing or short reply is raised here as a timeout.
                RaiseException(ReturnCode.timeout, parameterName);
                return null;
            }
            int nodestat= (byte)receive[0];
            int src_addr = (nodestat & 0x0F);
            int dest_addr_ = (nodestat & 0xF0)>>4;
            int status = (byte)receive[1];
            int payloadsize= (byte)receive[2];
            int packetType_ = (byte)receive[3];
            if (payloadsize < (1)) return null;

            if ((status & 0x10)!=0)
            {
                RaiseException((ReturnCode)receive[4], parameterName);
                return new ReturnType(null, (int)receive[4]);
            }
            // The payload must begin with the first two characters of the requested name, so
            // parameterName needs at least two characters. For "AB", reply bytes 4 and 5 must be
            // 'A' and 'B', or null is returned.
            if (receive.Length < packetHeaderSize + 2 || parameterName[0] != receive[packetHeaderSize  + 0] || parameterName[1] != receive[packetHeaderSize + 1])
            {
                return null;
            }
            // Skips the 4 header bytes and the 2 echoed name characters, leaving only the value
            // text.
            receive = receive.Substring(6);
            return new ReturnType(receive, (int)0xFF);
        }
        public ReturnType UDPWriteVariable(string parameterName, string data, char dest_addr)
        {
            // The value travels as the name extension, so the packet body is the name followed
            // directly by the data.
            string packet = constructPacket(3, parameterName, data,dest_addr);
            string receive = UDPSendRecieve(packet);
            if (receive == null || receive.Length < (packetHeaderSize + 1))
            {
                RaiseException(ReturnCode.timeout, parameterName);
                return null;
            }
            int nodestat= (byte)receive[0];
            int src_addr = (nodestat & 0x0F);
            int dest_addr_ = (nodestat & 0xF0)>>4;
            int status = (byte)receive[1];
            int payloadsize= (byte)receive[2];
            int packetType_ = (byte)receive[3];
            if (payloadsize < (1)) return null;

            if ((status & 0x10)!=0)
            {
                RaiseException((ReturnCode)receive[4], parameterName);
                return new ReturnType(null, (int)receive[4]);
            }
            if (receive.Length < packetHeaderSize + 2 || parameterName[0] != receive[packetHeaderSize + 0] || parameterName[1] != receive[packetHeaderSize  + 1])
            {
                return null;
            }
            // After the same echo check, the text after the two echoed name characters is returned
            // as the unit's answer.
            return new ReturnType(receive.Substring(6), (int)0xFF);
        }
    }
}
