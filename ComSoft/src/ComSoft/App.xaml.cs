/*
 * Startup: configures log4net from the XML config, records the program version and shows the
 * splash screen, then sets the UI culture from the saved program configuration, falling back to
 * the system language or English. A startup failure is logged; in a try-only run it ends the
 * process with exit code 1, otherwise the user sees a localized message. A process-wide handler
 * for unhandled exceptions is registered last.
 */
using System;
using Base = SydaTia;
using System.Linq;
using System.Windows;

using SydaTia;
using Obbera.Model;
using ObberaSplash;
using log4net;


namespace Obbera.ComSoft
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        ILog Logger;

        public App()
        {
            try
            {
                //so it can load again the log4net config
                Logger = LogManager.GetLogger(this.GetType().FullName);
                log4net.Config.XmlConfigurator.Configure();
                ILog configuredLogger = LogManager.GetLogger(this.GetType().FullName);
                try
                {
                    // Must be set before InitializeSplash, which reads ProgramInfo.CurrentVersion
                    // for the splash screen.
                    Base.ProgramInfo.CurrentVersion = CurrentVersion.CSBASIC;
                    InitializeSplash();

                    ProgrammConfigManager prm = ProgrammConfigManager.Instance;
                    try
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(prm.Data.Language);
                    }
                    catch (Exception ex)
                    {
                        // Fallback: the current UI culture is reduced to its two-letter language,
                        // e.g. de-AT becomes de, and kept only if the localization offers it;
                        // otherwise en is used.
                        System.Globalization.CultureInfo uicult = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
                        if (!Base.Localize.GetAllLanguages().Contains(uicult))
                        {
                            configuredLogger.Warn("Cannot find UICulture from configuration. Using en as default instead", ex);
                            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                        }
                        else
                        {
                            configuredLogger.Warn("Cannot find UICulture from configuration. Using current UICulture as default instead", ex);
                            System.Threading.Thread.CurrentThread.CurrentUICulture = uicult;
                        }
                    }


                }
                catch (Exception ex)
                {
                    configuredLogger.Error(Format.Exception(ex));
                    // A try-only run exits with code 1 here; otherwise the rethrow reaches the
                    // outer catch below.
                    if (ProgrammConfigManager.IsTryOnly)
                    {
                        Environment.Exit(1);
                    }
                    else
                    {
                        throw;
                    }

                }

            }

            catch (Exception e)
            {

                // The outer catch logs and shows the error but lets construction finish, so the
                // unhandled-exception handler below is still registered.
                Logger.ErrorFormat("Cause:\n" + e.Message + "\n" + e.Data + "\n\n" + e.StackTrace);
                MessageBox.Show(Localize.GetText("UnknownError"));
            }
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Logs, runs two collection passes with finalizers, shows a message, logs again, then
            // kills the process so no further shutdown code runs.
            Logger.Error(e.ExceptionObject.ToString());

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            MessageBox.Show(Localize.GetText("UnknownError"));



            Logger.Error(e.ExceptionObject.ToString());
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        private void InitializeSplash()
        {
            new ObberaSplashScreen()
            {
                ProgramName = "ComSoft Basic",
                CompanyName = "Obbera",
                StreetAddress = "Samplestreet\u00A01",
                ZipCity = "12345 Sampletown",
                Url = "www.company.example",
                Slogan = "Be sure",
                ProgramVersion = ProgramInfo.CurrentVersion,
                CopyrightString = "© Obbera"
            }.ShowSplash();
        }
    }
}
