/*
 * Tests whether files can be written, by creating a small probe file and deleting it.
 * validateFilePathForWriting returns a usable folder, an empty string after logging an error, or
 * the user's Personal folder as a fallback. validateFileWriting returns whether writing a given
 * file succeeded.
 */
using System;
using System.IO;
using log4net;

namespace Obbera.Page
{
    public
 static class IOHelper
    {
        /// <summary>
        /// A null path, one shorter than two characters such as "C", or a missing folder is
        /// replaced by the Personal folder, which is then probed the same way. Any exception gives
        /// "".
        /// </summary>
        public static string validateFilePathForWriting(string pPath, ILog pLogger)
        {
            string path = "";

            try
            {
                path = pPath;
                if (path == null || path.Length<2 || !Directory.Exists(pPath))
                {
                    path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }

                DirectoryInfo info = new DirectoryInfo(path);
                if (info.Exists)
                {
                    // An existing dummy.txt in that folder is overwritten and then deleted.
                    string fileName = path + @"\dummy.txt";
                    using (StreamWriter w = new StreamWriter(fileName))
                    {
                        w.Write("123");
                    }

                    if(File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }

                }
                else
                {
                    path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
            }
            catch
            {
                path = "";
                pLogger.Error("IOHelper.validateFilePathForWriting() - no path found for writing files");
            }

            return path;
        }


        /// <summary>
        /// Any exception gives false; if the write succeeded but the delete throws, the result
        /// stays true.
        /// </summary>
        public static bool validateFileWriting(string pFileName)
        {
            bool isWriting = false;

            try
            {
                using (StreamWriter w = new StreamWriter(pFileName))
                {
                    w.Write("123");
                }

                if (File.Exists(pFileName))
                {
                    isWriting = true;
                    File.Delete(pFileName);

                }
            }
            catch
            {

            }

            return isWriting;
        }
    }
}
