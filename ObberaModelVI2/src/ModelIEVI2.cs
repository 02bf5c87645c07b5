namespace Obbera.Model
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Input;

    using log4net;

    using NValidate.Framework;

    using Tcddka;

    using SydaTia;
    using TeldaNor;

    
    /// <summary>
    /// Implementation of the IModel interface
    /// This class provides access to the tcFile library dll
    /// </summary>
    public class ModelIEVI2 : ModelIEBase
    {
        /// <summary>
        /// Conditional DEBUG methods and their calls are removed from release builds.
        /// </summary>
        [DllImport("kernel32.dll")]
        [Conditional("DEBUG")]
        private static extern void DebugBreak();

        [DllImport("ole32.dll")]
        [Conditional("DEBUG")]
        private static extern void CoFreeUnusedLibraries();

        [DllImport("kernel32.dll")]
        private static extern bool IsDebuggerPresent();


        #region IModelIE Members
        /// <summary>
        /// Returns the name of the file format vi2.
        /// Can be used in multiple scenarios where this name is displayed, e.g. in open and save dialogs)
        /// </summary>
        public override string FileTypeName { get { return "VI2-Datei für Comsoft"; } }





        /// <summary>
        /// Returns the vi2 file extension vi2. All comsoft files has this extension.
        /// Can be used in several scenarios where this name is displayed, e.g. in SaveFileDialog (and open e.g.)
        /// <see cref="Obbera.Model.IModelIE.FileTypeName"/>
        /// </summary>
        public override string FileExtension { get { return "vi2"; } }

        /// <summary>
        /// Forces finalizers to run so released COM wrappers and libraries are freed right away.
        /// </summary>
        private static void Collect()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        // note: this must be implemented (not as sealed or static method) to allow us to provide different formats for different exports
        public override void ExportTo(string fileName, IMeasurement measurement)
        {
            Demand.That(fileName, "fileName").IsNotNullOrEmpty();
            // With no rows, a certificate failure reported by the protocol is raised as a
            // signature error before the generic no-data error.
            if (measurement.NumberOfRows == 0)
            {
                if (measurement.Protocol.ErrorInfo.Contains("Security certificate validation failed"))
                {
                    throw new InvalidMeasurementSignatureException(measurement.Protocol.ErrorInfo);
                }
                
                throw new NoMeasurementDataException("No measurement data exist");
            }
            this.Logger.Debug(string.Format("Starting to write vi2 file ({0} values) in ModelVI2.ExportTo", measurement.NumberOfRows));


            ProtocolMeasurement pm = (ProtocolMeasurement)measurement;
            

            tcvi2fileClass vi2File = new tcvi2fileClass();

            // The COM result of Add is only checked for null and then released.
            object result = vi2File.Add(pm.Protocol);
            if (result == null) throw new Exception("komich");

            if (Marshal.IsComObject(result)) Marshal.ReleaseComObject(result);
            result = null;

            // The writer is released before the result is checked, so it is freed on failure as
            // well.
            bool saveVi2Result = vi2File.Save(fileName);

            if (Marshal.IsComObject(vi2File)) Marshal.ReleaseComObject(vi2File);
            vi2File = null;

            if(!saveVi2Result)
            {
                throw new Exception("vi2-file creation error");
            }

            this.Logger.Debug(string.Format("Finished writing vi2 file ({0} values) in ModelVI2.ExportTo", measurement.NumberOfRows));

            bool validatedFile = false;
            int bytesRead = 0;

            
            try
            {
                this.Logger.Debug(string.Format("Validation of vi2 file for non zero bytes in ModelVI2.ExportTo"));

                // Reads at most the first 512 bytes; the file passes as soon as one non-zero byte
                // is found.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    int b = -1;
                    do
                    {
                        b = fs.ReadByte();
                        bytesRead++;
                        if (b > 0)
                        {
                            validatedFile = true;
                            break;
                        }
                    } while (b > -1 && bytesRead < 512);
                }
            }
            catch(Exception ex) 
            {
                this.Logger.Debug(string.Format("Error while reading from file {0}: {1}", fileName, Format.Exception(ex)));
                throw ex;
            }

            if (!validatedFile)
            {
                this.Logger.Debug(string.Format("Validation of vi2 file failed: file only contains 0 and will be deleted again in ModelVI2.ExportTo"));
                
                try
                {
                    // A failed delete is only logged, so the zero-content error below still
                    // reaches the caller.
                    File.Delete(fileName);
                }
                catch (Exception ex)
                {
                    this.Logger.Debug("Deletion of file failed in ModelVI2.ExportTo:" + Format.Exception(ex));
                }
                throw new Exception("vi2 only contains zeros");
            }

            this.Logger.Debug(string.Format("Validation of vi2 file {0} successful in ModelVI2.ExportTo", fileName));
        }

        private static void EnableMainWindowAndShowDefaultCursor()
        {
            System.Windows.Application.Current.MainWindow.Cursor = null;
            ((UIElement)Application.Current.MainWindow.Content).IsEnabled = true;
        }

        private static void DisableMainWindowAndShowWaitCursor()
        {
            ((UIElement)Application.Current.MainWindow.Content).IsEnabled = false;
            Application.Current.MainWindow.Cursor = System.Windows.Input.Cursors.Wait;
         }

        /// <summary>
        /// Loads a vi2-file with the given fileName.
        /// Only v5 of the protocol is supported.
        /// </summary>
        /// <param name="fileName">The full path and filename of the vi2-file.</param>
        /// <exception cref="System.IO.FileNotFoundException">Default Exception, when file is not found.</exception>
        /// <exception cref="System.IO.FileLoadException">Default Exception, when tcFile failed loading the file.</exception>
        /// <exception cref="LoggerProtocolException">Default Exception, when more than one protocol in the vi2-file exists.</exception>
        /// <exception cref="LoggerProtocolException">Default Exception, when no protocol exists in vi2-file.</exception>
        /// <exception cref="LoggerProtocolException">Default Exception, when cast of Protocol is not possible.</exception>
        public override IMeasurement ImportFrom(string fileName)
        {
            // The main window stays disabled until the finally block restores it, on every exit
            // path.
            Demand.That(fileName, "fileName").IsNotNullOrEmpty();

            DisableMainWindowAndShowWaitCursor();

            try
            {
                // Each file may be open only once, since vi2Handles is keyed by file name.
                if (vi2Handles.ContainsKey(fileName))
                    throw new FileAlreadyOpenException();

                if (!File.Exists(fileName))
                    throw new FileNotFoundException("File " + fileName + " was not found");

                //check for file extensions to determine sd card conversion 
                FileInfo fi = new FileInfo(fileName);
                // Any extension other than .vi2, compared without regard to letter case, is sent
                // to the SD-card converter.
                if (!string.Equals(fi.Extension, "." + FileExtension, StringComparison.OrdinalIgnoreCase))
                {
                    return this.OpenFromSDCardFile(fileName);
                }

                tcvi2fileClass _tcvi2File = new tcvi2fileClass();
                if (!_tcvi2File.Load(fileName))
                    throw new FileLoadException("file " + fileName + " is no vi2 file");

                this.Logger.Info(_tcvi2File.Count + " protocols found");

                if (_tcvi2File.Count > 1)
                    throw new LoggerProtocolException("found more than one protocols which is currently not supported");
                else if (_tcvi2File.Count == 0)
                    throw new LoggerProtocolException("no protocols found");

                this.Logger.Info("trying to read procotols");

                //for some reasons there is no direct access to protocols in tcFile lib
                System.Collections.IEnumerator protocolEnumerator = null;
                try
                {
                    // The protocol collection can only be reached through the COM enumerator.
                    protocolEnumerator = (System.Collections.IEnumerator)_tcvi2File._NewEnum;
                }
                catch (InvalidCastException ice)
                {
                    this.Logger.Error(Format.Exception(ice));
                    throw;
                }

                protocolEnumerator.MoveNext();
                Protocol protocol = (Protocol)protocolEnumerator.Current;

                // The handle is registered only after loading succeeds; earlier failures leave
                // nothing in the map.
                vi2Handles.Add(fileName, _tcvi2File);

                ProtocolMeasurement protocolMeasurement = new ProtocolMeasurement(protocol);
                // Deleting the protocol later releases this file's COM handle and frees the name
                // for another import.
                protocolMeasurement.DeleteProtocolCallback = () => this.DisposeFileResources(fileName);

                protocolMeasurement.InitChannels();

                _tcvi2File = null;
                return protocolMeasurement;
            }
            finally
            {
                EnableMainWindowAndShowDefaultCursor();
            }
        }


        /// <summary>
        /// Converts a non-vi2 file to a protocol; the converter is always released, whether or not
        /// conversion succeeds.
        /// </summary>
        private IMeasurement OpenFromSDCardFile(string fileName)
        {
            tc17cfile tc17cfile = null;
            try
            {
                tc17cfile = new tc17cfileClass();
                Protocol protocol = tc17cfile.Convert(fileName) as Protocol;
                if (protocol != null)
                {
                    ProtocolMeasurement protocolMeasurement = new ProtocolMeasurement(protocol);
                    protocolMeasurement.InitChannels();
                    return protocolMeasurement;
                }

                // Thrown when the conversion result is not a Protocol.
                throw new ArgumentException(fileName);
            }
            finally
            {
                if (tc17cfile != null)
                {
                    if (Marshal.IsComObject(tc17cfile)) Marshal.ReleaseComObject(tc17cfile);
                }
            }
        }

        /// <summary>
        /// Clean up of created data objects (mostly com-objects).
        /// Done here to ensure unique access of entry points.
        /// </summary>
        /// <param name="fileName">fileName, which must be unique for the vi2 file</param>
        public override void DisposeFileResources(string fileName)
        {
            // Unknown names are ignored, so calling this twice is harmless.
            if (vi2Handles.ContainsKey(fileName))
            {
                tcvi2fileClass tcvi2File = vi2Handles[fileName];
                vi2Handles.Remove(fileName);
                ModelIEVI2.ComCleanup(ref tcvi2File);
                Collect();
            }


        } 
        #endregion

        
        // Map of file names to open VI2 COM handles for disposal.
        private static readonly Dictionary<string, tcvi2fileClass> vi2Handles = new Dictionary<string, tcvi2fileClass>();

        /// <summary>
        /// Clean up COM object (call Marshal.ReleaseComObject and assign null to cleanMe)
        /// </summary>
        /// <typeparam name="T">COM object type</typeparam>
        /// <param name="cleanMe">COM object to be cleaned (null after method returned)</param>
        private static void ComCleanup<T>(ref T cleanMe) where T : class
        {
            if (null != cleanMe)
            {
                if (Marshal.IsComObject(cleanMe)) Marshal.ReleaseComObject(cleanMe);
                cleanMe = null;
            }
        }
    }
}
