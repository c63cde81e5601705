using System;
using System.Text;
using System.IO.Ports;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

using AlteLio;
#region
/*
 * In M3x three important addresses:
 * 
 *  102 - MCU
 *  307 - DCIC
 *  202 - PCIB (the protocol handler in the Active Port)
 *  
 *  In addition there are internal and time-critical transactions between MCU and subordinate
 *  devices connected to DCIC ports.  These transactions do not pass through the Active Port,
 *  hence the protocol handler.
 */
#endregion
namespace Norsarix.DeviceAccess
{
    /// <summary>
    /// This class is for accessing the active port of the Tester3x
    /// </summary>

    public class Tester3x : BaseProtocol 
    {
        // The com port object through which all communications flow is the base's port.

        // Protocol framing characters
        private byte _frameStartChar = 127;
        /// <summary>
        /// Start, end and escape bytes never appear raw inside a frame body. Each is sent as the
        /// escape byte followed by itself plus the offset, e.g. 126 goes out as 125, 158.
        /// </summary>
        private byte _frameEndChar = 126;
        private byte _frameEscapeChar = 125;
        private byte _frameEscapeCharOffset = 32;


        /// <summary>
        /// Construct class in default state with no communications
        /// </summary>
        public Tester3x(AlteLio.MainApp Parent)
            : base(Parent)
        {
            Debug.WriteLine("USBComms()");
            this.port = null;
        }
        /// <summary>
        /// Construct class with a serial port device to communicate with
        /// </summary>
        /// <param name="port"></param>
        public Tester3x(SerialPort port, AlteLio.MainApp Parent)
            : base(Parent)
        {
            Debug.WriteLine("USBComms(port)");

                // If the port cannot be opened, the exception is swallowed and this.port stays
                // null, so every later transaction returns status 0 without touching hardware.
                try
                {
                    // Open the communications port
                    port.ReadTimeout = ReadTimeout;
                    port.WriteTimeout = 100;
                    port.ReadBufferSize = 500;
                    port.WriteBufferSize = 500;
                    port.Handshake = Handshake.None;
                    port.Parity = Parity.None;
                    port.Open();
                    this.port = port;
                }
                catch (Exception e)
                {
                    Debug.WriteLine("Exception opening port: " + e.ToString());
                }
            
        }

        /// <summary>
        /// Set the read timeout to this time in milliseconds
        /// </summary>
        public override int SetReadTimeout(int t)
        {
            if (port != null)
                port.ReadTimeout = t;
            // The base class keeps its own copy, and ReceiveFrame waits on that value, so both
            // must be updated together.
            return base.SetReadTimeout(t);
        }

        public override string GetPortName()
        {
            if (port != null)
                return port.PortName;
            else
                return "";
        }

        public override void RefreshPort()
        {
            if (port == null)
                return;
            // Only closes the port. The next SendReceiveFrame reopens it because it checks IsOpen
            // first.
            port.Close();
            // Give the serial port time to stop transmitting before it's reopened.
            Thread.Sleep(1000);
        }

        public override void Disconnect()
        {
            if (port != null)
                port.Close();
        }

        /// <summary>
        /// Returns null when there is no decodable reply or the echoed parameter doesn't match. On
        /// success ReturnCode is 255, the same success value SendReceiveFrame uses.
        /// </summary>
        public override ReturnType RawTransaction(string param, char type, string data, char dest_addr)
        {
            ReturnType ret = SendReceiveFrame(dest_addr, (char)0, type, param, data);

            if (ret == null || ret.Data == null)
                return null;

            // If it was a PUT or a GET the data block has to start with the param being accessed
            if ( type == 1 || type == 3 )
            {
                // For types 1 and 3 the reply data starts with the two-character parameter name. A
                // reply echoing a different name is rejected rather than returned as this
                // parameter's value.
                if (param != ret.Data.Substring(0, 2))
                        return null;
                // Don't return the param
                ret.Data = ret.Data.Substring(2);
            }
            // Indicate successs
            ret.ReturnCode = 255;
            return ret;
        }

        public ReturnType SendReceiveFrame(char dest_addr, char frame_flags, char data_type, string parameterName, string parameterValue)
        {
            // The source address is always 2. dest_addr goes in the high nibble, so it must be
            // below 16 for the address byte to fit in one byte, e.g. dest 3 gives 0x32.
            string frame = EncodeMessage(dest_addr, (char)0x02, frame_flags, data_type, parameterName, parameterValue);
            string responseFrame = "";
            string returnPacket = "";
            string returnPacketExtension = "";
            char thisFlag=(char)0; char thisType=(char)0;
            char nextFlag=(char)0; char nextType=(char)0;
            char rdest=(char)0; char rsrc=(char)0;

            // If the port can't be opened null status is returned
            if (port == null)
            {
                // With no port there is no reply data; RawTransaction turns this into null.
                return new ReturnType(null, 0);
            }

            // Own this port until all operations are complete
            Monitor.Enter(port);

            // The port lock covers the whole send and receive, so another thread's request can't
            // interleave with this reply. The finally releases it on every path, including
            // exceptions.
            try
            {
                try
                {

                    // ReceiveFrame and the error handlers below close the port, so it may need
                    // reopening here. Stale input is discarded before sending so old bytes aren't
                    // taken as this reply.
                    if (!port.IsOpen)
                        port.Open();
                    // Discard any unread data from the care port buffer
                    port.DiscardInBuffer();

                    // Send a request and wait for a reply
                    SendFrame(frame);
                    responseFrame = ReceiveFrame();

                    // If we timed out raise an exception
                    if (responseFrame == null)
                        RaiseException(ReturnCode.timeout, parameterName);

                    // Decode the reply frame
                    if (!DecodeMessage(responseFrame, ref rdest, ref rsrc, ref thisFlag, ref thisType, ref returnPacket))
                        return null;

                    // Flag 0x10 marks a negative response; its first data character is the error
                    // code.
                    if ((thisFlag & (char)0x10) != 0)
                    {
                        if (returnPacket != null && returnPacket.Length > 0)
                        {
                            RaiseException((ReturnCode)returnPacket[0], parameterName);
                        }
                        // Strange case, we couldn't know what chars came back in the return packet
                        try
                        {
                            // Indexing an empty packet throws, which is caught and reported as
                            // status 0.
                            ReturnType thisRet = new ReturnType(null, returnPacket[0]);
                            return thisRet;
                        }
                        catch (Exception)
                        {
                            return new ReturnType(null, 0);
                        }
                    }

                    // If there is are other frames in this data stream handle them
                    // They could be created by MMS
                    if ((thisFlag & (char)0x40) != 0)
                    {
                        // Get the next frame and decode it
                        responseFrame = ReceiveFrame();
                        // Flag 0x40 means one more frame follows. Only one extra frame is read,
                        // and its first two data characters are dropped before it is appended.
                        if (!DecodeMessage(responseFrame, ref rdest, ref rsrc, ref nextFlag, ref nextType, ref returnPacketExtension))
                            return null;

                        // Negative response in the next frame
                        if ((nextFlag & (char)0x10) != 0)
                        {
                            // If i already have a negative response and it has an error code, return the error
                            if (returnPacket != null && returnPacket.Length > 0)
                            {
                                RaiseException((ReturnCode)returnPacket[0], parameterName);
                            }
                            // Strange case, we couldn't know what chars came back in the return packet
                            try
                            {
                                return new ReturnType(null, returnPacket[0]);
                            }
                            catch (Exception)
                            {
                                return new ReturnType(null, 0);
                            }
                        }
                        // Append the extension to the returned value.  It will be parsed later.
                        returnPacket = returnPacket + returnPacketExtension.Substring(2);
                    }

                }
                catch(UnauthorizedAccessException )
                {
                    //Seen in testing - attaching Tester through USB port can cause this.
                    //Delay Thread to give com port time to sort itself out.
                    //This may result in the application hanging for a while but will be
                    //less of a hang than trying to access the serial port immediately.

                    Thread.Sleep(10);
                    // Port errors are reported as port_error with the parameter name, after a
                    // short pause for the port to settle.
                    RaiseException(ReturnCode.port_error, parameterName);
                }
                catch (IOException)
                {
                    // Hot swap a usb port, the dynamic drivers and port disappear
                    // Force a close.
                    try
                    {
                        // Closing may itself throw on a vanished device; that is ignored so the
                        // port_error still gets raised.
                        port.Close();
                    }
                    catch (Exception)
                        {
                        }
                    // Seen this happens sometimes if the port isn't quiet.  Give the port some time.
                    Thread.Sleep(10);
                    RaiseException(ReturnCode.port_error, parameterName);
                }
                catch (System.TimeoutException)
                    {
                    // Hot swap a usb port, the dynamic drivers and port disappear
                    // Force a close.
                    try
                    {
                        port.Close();
                    }
                    catch
                    {
                    }
                    // Seen this happens sometimes if the port isn't quiet.  Give the port some time.
                    Thread.Sleep(10);
                    RaiseException(ReturnCode.port_error, parameterName);
                    }
            }
            finally
            {
                // Done with the port
                Monitor.Exit(port);
            }

            // Return what we got
            return new ReturnType(returnPacket, 255);

        }

        /// <summary>
        /// Scans from the start of the accumulated buffer and returns the first complete frame.
        /// Each start byte discards whatever was collected before it, so leading noise is dropped.
        /// States: 0 first byte, 1 body, 2 byte after an escape.
        /// </summary>
        private string GetFrameFromBuffer(byte[] buffer)
        {
            int state = 0;
            if (buffer == null)
                return null;

            StringBuilder frame = new StringBuilder();

            // Look for a protocol start character
            // If there's an escape character remove it
            // and add the next character.  (subtract 0x20 on the next character read)
            // Otherwise add the read character to a buffer until a protocol end character
            // is found.
            for (int i = 0; i < buffer.Length; i++)
              {
                byte thisChar = buffer[i];

                // A start character begins a new frame
                if (thisChar == _frameStartChar)
                {
                    // Start reading from the 0 state whenever
                    // the start character is received.
                    state = 0;
                    // New frames keep no memory (should always be 0 when starting)
                    frame.Length = 0;
                }

                switch (state)
                    {
                        case 0:
                            // Copy the first character of the frame
                            frame.Append((char)thisChar);
                            state = 1;
                            break;

                        case 1:
                            // If we get an escape character (7D) the next char is offset by 0x20
                            if (thisChar == _frameEscapeChar)
                            {
                                state = 2;
                            }
                            else
                            {
                                // If it's not an escape character copy it to the frame
                                frame.Append((char)thisChar);
                                // If we just copied an end character return what we have
                                if (thisChar == _frameEndChar)
                                {
                                    // The returned frame keeps its start and end bytes with
                                    // escapes already removed, which is the form DecodeMessage
                                    // expects.
                                    return frame.ToString();
                                }
                                // Otherwise keep copying characters to the frame until an end char is received.
                    }
                            break;

                        // An escaped end byte is data, not a terminator: bytes 127, 50, 125, 158,
                        // 126 yield a frame whose body byte is 126.
                        case 2:
                            // Re-create the character from the value after an escape character
                            frame.Append((char)((thisChar - _frameEscapeCharOffset)));
                            state = 1;
                            break;
                        default:
                            break;
                    }
                }
            
            // We've copied whatever's in this buffer.  Didn't see a start and end.
            return null;
        }

        /// <summary>
        /// Returns null on timeout or a broken port, and closes the port in both cases.
        /// </summary>
        private string ReceiveFrame()
        {
            if(port.IsOpen == false)
            {
                return null;
            }

            // Keep reading as long as data is avaliable off the port
            byte[] buffer = null;
            // Each read takes at most 256 bytes; reads are appended to buffer until a whole frame
            // is present.
            byte[] rx = new byte[256];
            while (true)
            {
                IAsyncResult res = null;
                try
               {
                    res = port.BaseStream.BeginRead(rx, 0, rx.Length, null, null);
                }
                // They call this exception on things like
                // Being denied access to the port.
                catch (Exception e)
                {
                    Debug.WriteLine(e.ToString());
                }
                
                // Wait for read to finish for a bit then return
                if (res != null && res.AsyncWaitHandle.WaitOne(ReadTimeout))
                {
                    int bytesRead = 0;
                    int appendTo = 0;
                    try
                    {
                        bytesRead = port.BaseStream.EndRead(res);
                    }
                    // These exceptions indicate the port is somehow broken
                    catch (ObjectDisposedException)
                    {
                        break;
                    }
                    catch (InvalidOperationException)
                    {
                        break;

                    }



                    // Nothing read at first
                    if (buffer == null)
                    {
                        buffer = new byte[bytesRead];
                    }
                    else   // Get the length before increasing the buffer
                    {
                        appendTo = buffer.Length;
                        Array.Resize<byte>(ref buffer, (buffer.Length + bytesRead));
                    }
                    // Copy the read buffer into the accumulation buffer
                    // appending from the correct position
                    Buffer.BlockCopy(rx, 0, buffer, appendTo, bytesRead);

                    // Short buffer, don't bother processing, just get more.
                    if (buffer.Length < 5)
                    {
                        // Fewer than five bytes can't hold a frame (the shortest, with no data, is
                        // seven), so skip decoding until more arrive.
                        continue;
                    }

                    // The whole buffer is rescanned after every read, since a frame may span
                    // several reads.
                    string frame = GetFrameFromBuffer(buffer);

                    if (frame != null)
                        return frame;
                }
                else // Empty
                    // The port timed out
                    break;
            }

            // Close the port
            port.Close();

            // Couldn't get a full frame
            return null;
        }

        /// <summary>
        /// Writes the frame in chunks of at most 8 bytes, e.g. 19 bytes go out as 8, 8, 3. Each
        /// char is cast to a byte, so only values up to 255 survive. A write timeout is swallowed
        /// and only shows up later as a missing reply.
        /// </summary>
        private void SendFrame(string frame)
        {
            // Copy the string into a block to be written
            byte[] tx = new byte[8];

            try
            {
                if (port.IsOpen != true)
                    port.Open();

                while (frame.Length != 0)
                {
                    // If more than 8 bytes left, write 8
                    int writeLength;
                    if (frame.Length > 8)
                        writeLength = 8;
                    else
                        writeLength = frame.Length;

                    for (int i = 0; i < writeLength; i++)
                        tx[i] = (byte)frame[i];

                        port.Write(tx, 0, writeLength);

                    frame = frame.Substring(writeLength);
                }
            }
            catch (System.InvalidOperationException)
            {
                // Hot swap a usb port, the dynamic drivers and port disappear
                // Force a close.
                port.Close();
            }
            catch (System.TimeoutException)
            {
            }
        }

        /// <summary>
        /// Layout: start, address, flags, length, type, data, checksum, end. The checksum is taken
        /// over the unescaped values from address through data; start and end are neither escaped
        /// nor summed.
        /// </summary>
        private string EncodeMessage(char dest_addr, char source_addr, char frame_flags, char data_type, string parameterName, string parameterValue)
        {
            int ones_comp = 0;
            char address_byte;
            char data_length;
            string data;

            // Constructed so this is the most efficient way to do this
            StringBuilder frame = new StringBuilder();

            // First character is a start character
            frame.Append((char)_frameStartChar);

            // Destination address in the high nibble, source address in the low nibble
            address_byte = (char)((dest_addr << 4) | (source_addr));
            // Escaping is applied per byte as it is appended, after the checksum value is known,
            // so escapes never enter the sum.
            AppendToFrame(frame, address_byte);

            // Keep track of checksum over the frame
            ones_comp = OnesComplementAdd(ones_comp, (char)address_byte);

            // Frame flags
            AppendToFrame(frame, frame_flags);
            ones_comp = OnesComplementAdd(ones_comp, (char)frame_flags);

            // Data lengh is variable size
            data = parameterName;
            data += parameterValue;
            data_length = (char)data.Length;
            if (data_length > 256)
                return null;
            
            AppendToFrame(frame, data_length);
            ones_comp = OnesComplementAdd(ones_comp, (char)data_length);

            // Data type
            AppendToFrame(frame, data_type);
            ones_comp = OnesComplementAdd(ones_comp, (char)data_type);

            // Data
            for (int i = 0; i < data_length; i++)
            {
                AppendToFrame(frame, data[i]);
                ones_comp = OnesComplementAdd(ones_comp, (char)(data[i]));
            }

            // Checksum
            ones_comp = (~ones_comp) & (0xFF);
            AppendToFrame(frame, (char)ones_comp);

            // End
            frame.Append((char)_frameEndChar);

            return frame.ToString();
        }

        /// <summary>
        /// Expects a frame already unescaped by GetFrameFromBuffer. The length byte allows up to
        /// 255 data characters. The checksum sits at index 5 + length and the end byte right after
        /// it.
        /// </summary>
        private bool DecodeMessage(string frame, ref char dest_addr, ref char source_addr, ref char frame_flags, ref char data_type, ref string data)
        {
            int ones_comp = 0;
            int data_length = 0;
            if (frame == null)
                return false;

            try
            {
                // First character should be start
                if (frame[0] != _frameStartChar)
                    return false;

                // Next character is dest and source
                ones_comp = OnesComplementAdd(ones_comp, frame[1]);
                // High nibble is the destination, low nibble the source, mirroring EncodeMessage.
                dest_addr = (char)(frame[1] >> 4);
                source_addr = (char)(frame[1] & (0x0F));

                // Frame flags
                ones_comp = OnesComplementAdd(ones_comp, frame[2]);
                frame_flags = frame[2];

                // Data length
                ones_comp = OnesComplementAdd(ones_comp, frame[3]);

                // Data type
                ones_comp = OnesComplementAdd(ones_comp, frame[4]);
                data_type = frame[4];

                // Data length specifies how long the data segment is
                data_length = (int)(frame[3]);

                // Data comes next, it's variable length
                data = frame.Substring(5, (data_length));
                string thisData = data;
                foreach (char c in thisData)
                {
                    ones_comp = OnesComplementAdd(ones_comp, c);
                }

                // Keep a running checksum over all the bytes except checksum and stop character
                ones_comp = (~ones_comp) & (0xFF);
                // The sum here covers the same fields as in EncodeMessage, so a matching frame
                // gives the transmitted checksum.
                if (ones_comp != frame[data_length + 5])
                    return false;

                if (frame[data_length + 6] != _frameEndChar)
                    return false;

                // Success
                return true;
            }
            // Indexing off the end of the string happens
            // when trying to decode a frame that has the
            // correct start, but has arbitrary list of other characters.
            // Just return false;
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }

        }

        /// <summary>
        /// Only the start, end and escape values are substituted, e.g. 127 becomes 125, 159. All
        /// other values pass through unchanged.
        /// </summary>
        private void AppendToFrame(StringBuilder frame, char appendThisChar)
        {
            // This character need substitution
            if ((appendThisChar == _frameStartChar)
                || (appendThisChar == _frameEscapeChar)
                || (appendThisChar == _frameEndChar))
            {
                // Send the escape char.
                frame.Append((char)_frameEscapeChar);
                // Add 0x20 for this set of protocol control chars.
                appendThisChar = (char)(appendThisChar + _frameEscapeCharOffset);
                frame.Append(appendThisChar);
            }
            else
            {
                // It's not a restricted character, just put it in the frame
                frame.Append(appendThisChar);
            }
        }

        /// <summary>
        /// Only the low 8 bits of c are added.
        /// </summary>
        private static int OnesComplementAdd(int checksum, char c)
        {
            // Unsigned add
            checksum += (byte)c;
            // add carry-in and wrap around if >255
            if (checksum > 0xFF)
            {
                // End-around carry keeps the sum in 0..255, e.g. 200 + 100 = 300 wraps to 45.
                checksum -= 0xFF;
            }

            return checksum;
        }

    }
}
