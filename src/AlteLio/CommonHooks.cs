using System;
using Norsarix.DeviceAccess;

using System.Windows.Forms;

namespace AlteLio
{
    // Hooks attached to the monitor connection that adjust values as they are read or written.

    public partial class Common
    {
        // Adjusts the value of a variable read from the monitor
        private void ReadVariableHook(string param, string ext, ref string value, char dest)
        {
            if(param == "B\u0002" && ext == null && dest == SBI1)
            {
                int value_int = BaseProtocol.ToInteger(value);
                // Uses cached product and version reads so the hook does not cause extra round
                // trips on every read.
                int product_id = ReadProductID(dest, true);
                switch(product_id)
                {
                    case 161:
                    case 162:
                    case 163:
                    case 169:
                        // These products store the value at one tenth of the shown scale, so it is
                        // multiplied by 10. For example, 0x0032 (50) becomes 500.
                        value = BaseProtocol.it4h(value_int * 10);
                        break;
                    default:
                        break;
                }
                if(product_id == 173 || product_id == 176)//Converers only
                    if(!IsHybridProduct(true))
                    {
                        //Read Version Of SBI
                        int version = ReadSoftwareVersionInt(dest, true);

                        // SM35/SM36 non-hybrid firmware below 105 also needs the ×10 scaling.
                        if(version < 105)//This version and onwards hardcode 0x3FA for tapers
                        {
                            value = BaseProtocol.it4h(value_int * 10);
                        }
                    }
            }
        }

        // Adjusts the value of a variable before it is written to the monitor
        private void WriteVariableHook(string param, string ext, ref string value, char dest)
        {
            // Like the read hook, this applies only with a null extension. It mirrors the read scaling
            // by dividing, with integer truncation, so 505 writes 50.
            if(param == "B\u0002" && ext == null && dest == SBI1)
            {
                int value_int = BaseProtocol.ToInteger(value);
                int product_id = ReadProductID(dest, true);
                switch(product_id)
                {
                    case 161:
                    case 162:
                    case 163:
                    case 169:
                        value = BaseProtocol.it4h(value_int / 10);
                        break;
                    default:
                        break;
                }
                if(product_id == 173 || product_id == 176)//Converers only
                    if(!IsHybridProduct(true))
                    {
                        //Read Version Of SBI
                        int version = ReadSoftwareVersionInt(dest, true);

                        if(version < 105)//This version and onwards hardcode 0x3FA for tapers
                        {
                            value = BaseProtocol.it4h(value_int / 10);
                        }
                    }
            }
        }
    }
}
