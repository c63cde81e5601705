using System.Collections.Generic;

internal static class InputFunctionLookup {
    internal static Dictionary<string, int> FlexNetDCHybridPortInput;
    internal static Dictionary<string, int> FlexNetDCHybridPortOutput;
    internal static Dictionary<string, int> Input3Input;
    internal static Dictionary<string, int> Input2Input;
    internal static Dictionary<string, int> Input4Output;
    internal static Dictionary<string, int> Input3Output;
    internal static Dictionary<string, int> Input2Output;
    internal static Dictionary<string, int> Input1Output;
    internal static Dictionary<string, int> Input4Input;
    internal static Dictionary<string, int> Input14FlexOutput;
    internal static Dictionary<string, int> Input14Output;
    internal static Dictionary<string, int> Relay9Output;
    internal static Dictionary<string, int> Relay8Output;
    internal static Dictionary<string, int> Relay7Output;
    internal static Dictionary<string, int> Relay6Output;
    internal static Dictionary<string, int> Relay5Output;
    internal static Dictionary<string, int> Relay2Output;
    internal static Dictionary<string, int> Relay1Output;
}
