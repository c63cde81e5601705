/*
 * Registers and removes a per-user file association under HKEY_CURRENT_USER\Software\Classes. The
 * extension's key points at a ProgID, and the ProgID's key holds the description and the command
 * that opens the file.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace AlteLio
{
    /// <summary>
    /// Registers this program as the one that opens a file extension, for the current user.
    /// </summary>
    public static class FileAssociate
    {
        private const string ClassesKey = @"Software\Classes\";

        private static string ProgId(string extension)
        {
            // The ProgID is the product name with the extension appended, including the
            // extension's leading dot if the caller passes one.
            return Application.ProductName + extension;
        }

        public static void Associate(string extension, string description)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ClassesKey + extension))
                key.SetValue("", ProgId(extension));
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ClassesKey + ProgId(extension)))
            {
                key.SetValue("", description);
                // Both the executable path and %1 are quoted, so paths containing spaces reach the
                // program as single arguments.
                using (RegistryKey command = key.CreateSubKey(@"shell\open\command"))
                    command.SetValue("", "\"" + Application.ExecutablePath + "\" \"%1\"");
            }
        }

        public static void RemoveAssociation(string extension, string description)
        {
            // Passing false means an absent key raises no exception, so removing an association
            // twice is harmless.
            Registry.CurrentUser.DeleteSubKeyTree(ClassesKey + extension, false);
            Registry.CurrentUser.DeleteSubKeyTree(ClassesKey + ProgId(extension), false);
        }
    }
}
