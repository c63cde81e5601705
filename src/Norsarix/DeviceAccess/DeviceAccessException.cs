/*
 * Defines a base exception that carries a ReturnCode, plus one subclass per code that fixes its
 * code and passes only the parameter text. The message is the code's name, a space, then the
 * parameter. Callers can catch a specific subclass or catch the base and switch on code.
 */
using System;

namespace Norsarix.DeviceAccess
{
    /// <summary>
    /// Raised by BaseProtocol.RaiseException for an error code from the device or the link.
    /// </summary>
    public class DeviceAccessException : Exception
    {
        /// <summary>
        /// Set once in the constructor.
        /// </summary>
        public ReturnCode code;

        /// <summary>
        /// Example: ReturnCode.read_failed with param "PS" gives the message "read_failed PS". A
        /// null param gives "read_failed ", because string concatenation treats null as empty.
        /// </summary>
        public DeviceAccessException(ReturnCode code, string param)
            : base(code.ToString() + " " + param)
        {
            this.code = code;
        }
    }

    public class VariableNotPresentException : DeviceAccessException
    {
        public VariableNotPresentException(string param) : base(ReturnCode.variable_not_present, param) { }
    }

    public class OperationNotSupportedException : DeviceAccessException
    {
        public OperationNotSupportedException(string param) : base(ReturnCode.operation_not_supported, param) { }
    }

    public class ReadFailedException : DeviceAccessException
    {
        public ReadFailedException(string param) : base(ReturnCode.read_failed, param) { }
    }

    public class WriteFailedException : DeviceAccessException
    {
        public WriteFailedException(string param) : base(ReturnCode.write_failed, param) { }
    }

    public class AccessDeniedException : DeviceAccessException
    {
        public AccessDeniedException(string param) : base(ReturnCode.access_denied, param) { }
    }

    public class EndOfLogException : DeviceAccessException
    {
        public EndOfLogException(string param) : base(ReturnCode.end_of_log, param) { }
    }

    /// <summary>
    /// Shares its name with System.TimeoutException. Code inside this namespace gets this one,
    /// while a file outside it that imports both namespaces must qualify the name.
    /// </summary>
    public class TimeoutException : DeviceAccessException
    {
        public TimeoutException(string param) : base(ReturnCode.timeout, param) { }
    }

    public class PortErrorException : DeviceAccessException
    {
        public PortErrorException(string param) : base(ReturnCode.port_error, param) { }
    }
}
