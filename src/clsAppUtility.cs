using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

namespace DaldaTra.Common
{
    /// <summary>
    /// Static helpers shared by the settings store and the log dialog.
    /// </summary>
    public static class clsAppUtility
    {
        /// <summary>
        /// Returns the SHA-1 of the text's UTF-8 bytes as 40 hex digits. The recent-item tables use
        /// it as their unique key.
        /// </summary>
        public static string HashStringSHA1(string text)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                byte[] hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(text));
                return BitConverter.ToString(hash).Replace("-", String.Empty);
            }
        } // method HashStringSHA1

        /// <summary>
        /// Returns the text as an SQL string literal: in single quotes, with each quote inside
        /// doubled, so O'Brien becomes 'O''Brien'.
        /// </summary>
        public static string DelimitString(string text)
        {
            return "'" + text.Replace("'", "''") + "'";
        } // method DelimitString

        /// <summary>
        /// Opens the file in the program that the desktop associates with it.
        /// </summary>
        public static void ShellExecute(string fileName)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Mono does not hand a document on to the desktop, so xdg-open gets it here. An
                // outside program sees no path mapping, hence the '/'.
                Process.Start("xdg-open", "\"" + fileName.Replace('\\', '/') + "\"");
            }
            else
            {
                Process.Start(fileName);
            }
        } // method ShellExecute

    } // class clsAppUtility

} // namespace DaldaTra.Common
