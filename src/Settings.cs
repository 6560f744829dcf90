using Microsoft.Win32;

namespace ChatGPT
{
    class Settings
    {
        /// <summary>
        /// Opens or creates the writable HKCU key read and written by the config and history code.
        /// </summary>
        public static RegistryKey Key = Registry.CurrentUser.CreateSubKey(@"Software\ChatGPT", true);
    }
}
