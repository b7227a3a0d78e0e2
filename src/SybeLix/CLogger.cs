/*
 * Appends timestamped error entries to ErrLog.txt in a data folder. The short LogErr overloads get
 * that folder from GetDefaultDataDir and pass it to the three-string overload, which does all the
 * writing. That writer creates the folder if it is missing, switches to the current directory if
 * creation fails, and catches any failure while writing. LogErr_InnerException joins an exception
 * chain into one message before logging it.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace SybeLix
{
    /// <summary>
    /// Writes errors to the error log file.
    /// </summary>
    public static class CLogger
    {
        public static void LogErr(string sInfo, Exception e)
        {
            LogErr(GetDefaultDataDir(), sInfo, e);
            
        }
        public static void LogErr(string sInfo, string sMessage )
        {
            LogErr(GetDefaultDataDir(), sInfo, sMessage );
        }
        /// <summary>
        /// Passes an empty message, so the entry contains only the info line.
        /// </summary>
        public static void LogErr(string sErr)
        {
            LogErr(GetDefaultDataDir(), sErr, "");
        }
        public static string GetDefaultDataDir()
        {
            string sDirData = "";
            string sDataApplData = "";
            string sDataLocalData = "";

            // Each folder lookup is guarded on its own, so if one fails the other is still tried.
            try
            {
                sDataApplData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }
            catch
            {
                //Do Nothing
            }

            try
            {
                sDataLocalData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            }
            catch
            {
                //Do Nothing
            }

            // Search order: roaming app data marker file, then local app data marker file, then an
            // existing C:\MidaLia, and otherwise D:\MidaLia. Every chosen path ends with a
            // backslash.
            try
            {
                //For roaming, we fixed at "\Roaming\MidaLia\MidaliaRoaming.txt
                if (File.Exists(sDataApplData + "\\MidaLia\\MidaliaRoaming.txt"))
                {
                    sDirData = sDataApplData + "\\MidaLia\\";
                }
                else if (File.Exists(sDataLocalData + "\\MidaLia\\MidaliaRoaming.txt"))
                {
                    sDirData = sDataLocalData + "\\MidaLia\\";
                }
                else if (Directory.Exists(@"C:\MidaLia"))
                {
                    sDirData = @"C:\MidaLia\";
                }
                else
                {                    
                    // D:\MidaLia is not checked here; the writer tries to create it and falls back
                    // to the current directory if that fails.
                    sDirData = @"D:\MidaLia\";
                }
            }
            catch { } 

            // An empty result makes the writer's CreateDirectory call throw, so the entry goes to
            // ErrLog.txt in the current directory instead.
            return sDirData;
        }
        public static void LogErr(string sDataDir, string sInfo, Exception e)
        {
            // Only the message is logged, not the stack trace; LogErr_InnerException logs the
            // fuller text.
            LogErr(sDataDir, sInfo, e.Message);
        }
        public static void LogErr_InnerException(string sInfo, Exception e)
        {
            Exception eCur = e;
            string sErrMsg = e.Message;

            while (eCur != null)
            {
                // For a chain A with inner B, the result is A.Message, then A.ToString(), then
                // B.ToString(), all joined with no separator.
                sErrMsg += eCur.ToString();
                eCur = eCur.InnerException ;
            } //while

            LogErr(sInfo, sErrMsg);
        } //Proc LogErr_InnerException

        
        public static void LogErr(string sDataDir, string sInfo, string sMessage)
        {
            try
            {
                //Ensure File Directory Exists
                try
                {
                    // sDataDir must end with a separator, because the file name is appended to it
                    // directly.
                    if (Directory.Exists(sDataDir) == false)
                    {
                        Directory.CreateDirectory(sDataDir);
                    }
                }
                catch 
                {
                    // The fallback adds the trailing backslash that the file name concatenation
                    // needs.
                    sDataDir = Environment.CurrentDirectory + "\\";
                } //try ~ catch

                // Create an instance of StreamWriter to write text to a file
                // using the using statement to ensure that the StreamWriter object  is closed properly. 

                using (StreamWriter wOutFile = File.AppendText(sDataDir + "ErrLog.txt"))
                {
                    // Each entry is a blank line, the date and time, the indented info, an
                    // optional indented message and a dashed rule.
                    wOutFile.Write("\r\n");
                    wOutFile.WriteLine("{0} {1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString());
                    wOutFile.WriteLine("  {0}", sInfo);

                    // A null message throws here, and the outer catch drops the whole entry.
                    if (sMessage.Length > 0)
                    {
                        wOutFile.WriteLine("  {0}", sMessage);
                    }
                    wOutFile.WriteLine("--------------------------------------------------------------");
                    wOutFile.Flush();
                    wOutFile.Close();
                }//using 
            }
            catch { } //try .. catch
        }
    }
}
