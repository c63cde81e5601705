/*
 * Numeric codes for device access results, proxy selection and product identifiers.
 */
namespace Norsarix.DeviceAccess
{
    /// <summary>
    /// Zero means variable_not_present and success is 255, so a default ReturnCode does not read as
    /// success.
    /// </summary>
    public enum ReturnCode
    {
        variable_not_present = 0,
        operation_not_supported = 2,
        read_failed = 3,
        write_failed = 4,
        access_denied = 5,
        end_of_log = 6,
        timeout = 7,
        port_error = 100,
        success = 255,
    }

    public enum ProxyMode
    {
        None,
        Windows,
        UserSpecified
    }

    public enum ProductID
    {
        SM31 = 161,
        SM32 = 162,
        SM33 = 163,
        SM34 = 169,
        SM35 = 173,
        SM36 = 176
    }
}
