/*
 * Holds shared static helpers: a byte count formatted as a readable size, string values stored
 * under a per-user registry key named after the application's product name, and error and
 * information message boxes. The registry helpers open and close their own keys on each call and
 * report failure through their return value instead of an exception, so callers need no setup or
 * call order.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace AK_PDF_Editor
{
    static class Common
    {
        /// <summary>
        /// Public mutable state that starts at zero, so any caller can read or overwrite it.
        /// </summary>
        public static int TotalPage = 0;

        /// <summary>
        /// Parses the text of val as a float, picks the largest unit the value reaches, and divides
        /// by that power of 1024. For example, 1536 takes the KB branch, and 1536 / 1024 = 1.5
        /// formats with {0:##} as 2 KB. Zero and negative counts keep Unknown Size, and text that
        /// doesn't parse throws.
        /// </summary>
        public static string FileSize(object val)
        {
            float ByteCount = float.Parse(val.ToString());
            string strFileSize = "Unknown Size";
            if (ByteCount > 0)
            {
                if (ByteCount >= (1024 * 1024 * 1024))
                {
                    strFileSize = string.Format("{0:##.###}", ByteCount / (1024 * 1024 * 1024)) + " GB";
                }
                else if (ByteCount >= (1024 * 1024))
                {
                    strFileSize = string.Format("{0:##.##}", ByteCount / (1024 * 1024)) + " MB";
                }
                else if (ByteCount >= 1024)
                {
                    strFileSize = string.Format("{0:##}", ByteCount / 1024) + " KB";
                }
                else if (ByteCount > 0 && ByteCount < 1024)
                    strFileSize = string.Format("{0:##}", ByteCount) + " Bytes";
            }
            return strFileSize;
        }

        public static readonly DateTime ExpiryDate = new System.DateTime(2030, 12, 31);
        public static readonly string ProductURL = "http://link.example/product";

        /// <summary>
        /// Opens the product subkey under the current user for writing and creates it when it is
        /// absent. Any exception returns false instead of propagating.
        /// </summary>
        public static bool SetRegistry(string Name, string Value)
        {
            try
            {
                RegistryKey rk = Registry.CurrentUser;
                RegistryKey sk = rk.OpenSubKey("Software\\" + Application.ProductName, true);
                if (sk == null)
                {
                    sk = Registry.CurrentUser.CreateSubKey("Software\\" + Application.ProductName);
                }
                sk.SetValue(Name, Value);
                rk.Close();
                sk.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static string GetRegistry(string Name)
        {
            string Val = string.Empty;
            // Any exception gives an empty string, so callers can't tell a failed read from a
            // value that was never saved.
            try
            {
                RegistryKey rk = Registry.CurrentUser;
                RegistryKey sk = rk.OpenSubKey("Software\\" + Application.ProductName, true);
                if (sk == null)
                    Val = string.Empty;
                else
                {
                    // A value that was never saved reads as an empty string.
                    Val = sk.GetValue(Name, string.Empty).ToString();
                }
                rk.Close();
                sk.Close();
            }
            catch (Exception)
            {
                Val = string.Empty;
            }
            return Val;
        }

        public static void ShowError(string ErrorMessage, string Title)
        {
            MessageBox.Show(ErrorMessage, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(string ErrorMessage)
        {
            ShowError(ErrorMessage, "Error");
        }

        public static void ShowMsg(string Message)
        {
            MessageBox.Show(Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static readonly string gsDLL = "gsdll32.dll";
    }
}
