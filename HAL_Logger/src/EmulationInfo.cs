/*
 * Holds emulated logger settings in static fields, loads them from and saves them to an XML file
 * in the working directory, and answers per-model questions about log capacity, channel units,
 * probe choices and minimum interval. ReadConfig runs only when the file exists: it deserializes
 * the file through EmulationXmlReader and copies its parts into the static fields. writeConfig
 * detaches Instrument's links to Conf and Prog, then EmulationXmlWriter copies the statics into an
 * EmulationInfoStruct and serializes it. IsActive and ReadConfig test for the same file, so the
 * file being present is enough to turn emulation on. The LoggerInfo lookups use none of this state
 * and match model names as exact, case-sensitive strings.
 */
using System;
using System.IO;
using System.Linq;
using log4net;
using System.Windows;


namespace HAL_Logger
{
  /// <summary>
  /// Code that reads these fields before a successful ReadConfig sees the defaults below;
  /// ReadConfig replaces the settings fields with the file's values.
  /// </summary>
  static public class EmulationInfo
  {
    /// <summary>
    /// Neither ReadConfig nor EmulationXmlWriter reads or writes this field, so it keeps this value
    /// unless other code assigns it.
    /// </summary>
    static public string SerialNumber = "99999999";
    /// <summary>
    /// ReadConfig also links Conf and Prog into Instrument.Configuration and Instrument.Program,
    /// and writeConfig sets those two links to null before saving.
    /// </summary>
    static public structConf Conf = new structConf();
    static public structProg Prog = new structProg();
    static public structInstrument Instrument = new structInstrument();
    /// <summary>
    /// The five sockets and five formulas are separate named fields, not arrays. Adding a sixth
    /// needs a new field here, a copy line in both ReadConfig and serializeInstance, and a matching
    /// member in EmulationInfoStruct.
    /// </summary>
    static public structSocket    Socket0 = new structSocket();
    static public structSocket    Socket1 = new structSocket();
    static public structSocket    Socket2 = new structSocket();
    static public structSocket    Socket3 = new structSocket();
    static public structSocket    Socket4 = new structSocket();
    static public structFormula   Formula0 = new structFormula();
    static public structFormula   Formula1 = new structFormula();
    static public structFormula   Formula2 = new structFormula();
    static public structFormula   Formula3 = new structFormula();
    static public structFormula   Formula4 = new structFormula();
    /// <summary>
    /// This is the same text as getDeviceFamilyType's fallback. Only ReadConfig recomputes it from
    /// Instrument.Type, so without a file it keeps this value.
    /// </summary>
    static public string DeviceFamilyType     = "obbera 175/177";
    /// <summary>
    /// serializeInstance writes this text into the XML as guidance for whoever edits the file.
    /// ReadConfig does not copy it back, so editing it in the file has no effect.
    /// </summary>
    static public string DeviceTypesHint      = "Adjust Instrument.Type for changing the logger type. Possible device types are: 174, 174h, Obbera 175-T1, Obbera 175-H1, obbera 175 H1, obbera 175 T1 2010, obbera 176 P1, etc.";

      /// <summary>
      /// Does nothing when the file is missing, and the defaults stay in place. When the file
      /// exists, a failure while reading or copying reaches the catch below, which shows a message
      /// and rethrows, so callers must be ready for an exception.
      /// </summary>
      static public void ReadConfig()
      {
        // Builds an absolute path from the working directory with a backslash; IsActive uses the
        // same test. The reader and the writer open the bare file name, which resolves against the
        // same working directory.
        if(File.Exists(Environment.CurrentDirectory + @"\" + Emulation.EmulationFileName))
        {
          EmulationXmlReader emulationXmlReader = new EmulationXmlReader();
          try
          {
            // If deserialization fails, the reader has already shown its own message box and
            // returns null. The cast or the next member access then throws, so the user sees a
            // second message from the catch below.
            EmulationInfoStruct emulationInfoStruct = (EmulationInfoStruct)emulationXmlReader.DeSerializeEmulationInfo();
            EmulationInfo.Prog = emulationInfoStruct.Prog;
            EmulationInfo.Conf = emulationInfoStruct.Conf;
            EmulationInfo.Instrument = emulationInfoStruct.Instrument;
            // These two lines must follow the assignment of Instrument. They replace whatever
            // Instrument carried from the file (null when the file was saved by writeConfig) with
            // the separately stored Conf and Prog.
            EmulationInfo.Instrument.Configuration = EmulationInfo.Conf;
            EmulationInfo.Instrument.Program = EmulationInfo.Prog;
            EmulationInfo.Socket0 = emulationInfoStruct.Socket0;
            EmulationInfo.Socket1 = emulationInfoStruct.Socket1;
            EmulationInfo.Socket2 = emulationInfoStruct.Socket2;
            EmulationInfo.Socket3 = emulationInfoStruct.Socket3;
            EmulationInfo.Socket4 = emulationInfoStruct.Socket4;
            EmulationInfo.Formula0 = emulationInfoStruct.Formula0;
            EmulationInfo.Formula1 = emulationInfoStruct.Formula1;
            EmulationInfo.Formula2 = emulationInfoStruct.Formula2;
            EmulationInfo.Formula3 = emulationInfoStruct.Formula3;
            EmulationInfo.Formula4 = emulationInfoStruct.Formula4;

            // Must run after Instrument is assigned. A type string that getDeviceFamilyType does
            // not know gives "obbera 175/177".
            DeviceFamilyType = getDeviceFamilyType(EmulationInfo.Instrument.Type);
          }
          catch(Exception ex) 
          { 
            // throw; rethrows the original exception with its stack. Fields assigned before the
            // failing line are not rolled back.
            MessageBox.Show("Error reading file " + Emulation.EmulationFileName + "\r\nPlease check the content of the file:\r\n>> " + ex.Message);
            throw;
          }
        }
      }

      /// <summary>
      /// Saves the current static settings to the emulation file. Instrument's Configuration and
      /// Program are nulled first, so Instrument's element does not carry a second copy of Conf and
      /// Prog. They stay null afterwards until ReadConfig links them again. The writer only logs
      /// write errors and reports nothing to this caller.
      /// </summary>
      static public void writeConfig()
      {
        EmulationXmlWriter emulationXmlWriter = new EmulationXmlWriter();

        EmulationInfo.Instrument.Configuration = null;
        EmulationInfo.Instrument.Program = null;

        emulationXmlWriter.serializeInstance();
      }

      /// <summary>
      /// Matches exact, case-sensitive strings. For example, "obbera 175 T1 2010" gives "obbera
      /// 175/176", but "Obbera 175-T1" and "obbera 176 H2 2010" match no case and give
      /// "obbera 175/177".
      /// </summary>
      static private string getDeviceFamilyType(string pInstrumentType)
      {
          string retval = "obbera 175/177";

          // A switch on a null string matches no case, so a null type also returns the fallback.
          switch(pInstrumentType)
          {
              case "174":
                  retval = "obbera 174";
                  break;
              case "174h":
              case "174t":
                  retval = "obbera 174-2010";
                  break;
              // Only these exact spellings map to "obbera 175/176". For example, "obbera 175 H1"
              // without the year gets the fallback.
              case "obbera 175 H1 2010":
              case "obbera 175 T1 2010":
              case "obbera 175 T2 2010":
              case "obbera 175 T3 2010":
              case "obbera 176 P1":
              case "obbera 176 H1":
              case "obbera 176 H2":
              case "obbera 176 T1":
              case "obbera 176 T2":
              case "obbera 176 T3":
              case "obbera 176 T4":
                  retval = "obbera 175/176";
                  break;
          }
          return retval;
      }

      /// <summary>
      /// Checks the file again on every read, so creating or deleting the file while the program
      /// runs changes the result at once. The result does not depend on whether ReadConfig
      /// succeeded.
      /// </summary>
      static public bool IsActive
      {
        get
        {
          if(File.Exists(Environment.CurrentDirectory + @"\" + Emulation.EmulationFileName))
            return true;

          return false;
        }
      }

  }


  /// <summary>
  /// Copies the static EmulationInfo fields into an EmulationInfoStruct and serializes that struct
  /// with XmlSerializer to the emulation file.
  /// </summary>
  public class EmulationXmlWriter
  {
      ILog _logger;
      /// <summary>
      /// This field is reused across calls. Each call reassigns the members it writes from the
      /// current statics before serializing.
      /// </summary>
      EmulationInfoStruct _EIS;

      public EmulationXmlWriter()
      {
          _logger = LogManager.GetLogger(this.GetType().FullName);
      }

      public void serializeInstance()
      {
          try
          {
              // The serializer is built inside the try, so a type that XmlSerializer cannot handle
              // is logged like any other write error instead of being thrown.
              System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(typeof(EmulationInfoStruct));
              _EIS.DeviceTypesHint = EmulationInfo.DeviceTypesHint;
              _EIS.Prog = EmulationInfo.Prog;
              _EIS.Conf = EmulationInfo.Conf;
              _EIS.Instrument = EmulationInfo.Instrument;
              _EIS.Socket0 = EmulationInfo.Socket0;
              _EIS.Socket1 = EmulationInfo.Socket1;
              _EIS.Socket2 = EmulationInfo.Socket2;
              _EIS.Socket3 = EmulationInfo.Socket3;
              _EIS.Socket4 = EmulationInfo.Socket4;
              _EIS.Formula0 = EmulationInfo.Formula0;
              _EIS.Formula1 = EmulationInfo.Formula1;
              _EIS.Formula2 = EmulationInfo.Formula2;
              _EIS.Formula3 = EmulationInfo.Formula3;
              _EIS.Formula4 = EmulationInfo.Formula4;

              // StreamWriter creates the file or overwrites an existing one. The relative name
              // resolves against the working directory, which is the folder ReadConfig and
              // IsActive check.
              using(System.IO.TextWriter textWriter = new StreamWriter(Emulation.EmulationFileName))
              {
                  writer.Serialize(textWriter, _EIS);
                  textWriter.Close();
              }
          }
          catch(Exception e)
          {
              // Errors are only logged at Debug level. The caller gets no exception and no return
              // value, so a failed save shows up only in the log.
              _logger.Debug("EmulationXmlWriter Problem writing xml-file: " + HAL_Logger.Emulation.EmulationFileName + ":\r\n>>" + e.Message);
          }
      }
  }

  /// <summary>
  /// Reads the emulation file back into an EmulationInfoStruct, which ReadConfig then casts from
  /// the returned object.
  /// </summary>
  public class EmulationXmlReader
  {
      ILog _logger;

      public EmulationXmlReader()
      {
          _logger = LogManager.GetLogger(this.GetType().FullName);
      }

      /// <summary>
      /// Returns the deserialized object. On any failure, such as a missing file or malformed XML,
      /// it shows a message box and returns null. The using block closes the reader on both the
      /// return path and the exception path.
      /// </summary>
      public object DeSerializeEmulationInfo()
      {
          try
          {
              System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(typeof(EmulationInfoStruct));
              using(System.IO.TextReader textReader = new StreamReader(HAL_Logger.Emulation.EmulationFileName))
              {
                  return reader.Deserialize(textReader);
              }
          }
          catch(Exception e)
          {
              MessageBox.Show("EmulationXmlReader problem reading xml-file: " + HAL_Logger.Emulation.EmulationFileName + "\r\n" + e.Message);
          }
          return null;
      }
  }


  /// <summary>
  /// Each method switches on the exact, case-sensitive model string. Spellings such as "Obbera
  /// 175-T1" and "obbera 175 T1 2010" are separate entries, and names that no case lists get a
  /// fixed fallback value.
  /// </summary>
  public static class LoggerInfo
  {
    /// <summary>
    /// Returns the log capacity for a model, given which channels are active. Only the number of
    /// true entries in pbActiveChannels counts, not their positions, and a null array makes Count
    /// throw ArgumentNullException.
    /// </summary>
    public static int GetMaxNumberOfLogs(string pLogger, bool[] pbActiveChannels)
    {
        // The starting value and the default case both give 400000. This is also what the 175 and
        // 177 branches return when the active count has no branch of its own.
        int MaxNumberOfLogs = 400000;

        int numActiveChannels = pbActiveChannels.Count(b => b == true);

        switch(pLogger)
        {
            case "174":
                MaxNumberOfLogs = 3900;
                break;
            case "174t":
            case "174h":
            case "174th":
                MaxNumberOfLogs = 16000;
                break;
            case "Obbera 175-S1":
            case "Obbera 175-S2":
                MaxNumberOfLogs = 16003;
                break;
            case "Obbera 175-H1":
            case "Obbera 175-H2":
            case "Obbera 175-T1":
            case "Obbera 175-T2":
            case "Obbera 175-T3":
            case "Obbera 175-T4":
                // There is no branch for zero or for four and more active channels, so those
                // counts keep 400000. For example, three active channels give 8001 and four give
                // 400000.
                if(numActiveChannels == 1)
                    MaxNumberOfLogs = 16003;
                else if(numActiveChannels == 2)
                    MaxNumberOfLogs = 8001;
                else if(numActiveChannels == 3)
                    MaxNumberOfLogs = 8001;
                break;
            case "obbera 175 H1 2010":
            case "obbera 175 T1 2010":
            case "obbera 175 T2 2010":
            case "obbera 175 T3 2010":
                // Only one or two active channels change the value, and 1044480 halves to 522240
                // for two. None, or three and more, leave 400000.
                if(numActiveChannels == 1)
                    MaxNumberOfLogs = 1044480;
                else if(numActiveChannels == 2)
                    MaxNumberOfLogs = 522240;
                break;
            case "obbera 176 P1":
            case "obbera 176 H1":
            case "obbera 176 H2":
            case "obbera 176 T1":
            case "obbera 176 T2":
            case "obbera 176 T3":
            case "obbera 176 T4":
                // Unlike the other multi-channel branches, this one ends with a final else, so
                // zero or five and more active channels give 408800 instead of 400000.
                if(numActiveChannels == 1)
                    MaxNumberOfLogs = 2093056;
                else if(numActiveChannels == 2)
                    MaxNumberOfLogs = 1046528;
                else if(numActiveChannels == 3)
                    MaxNumberOfLogs = 686784;
                else if(numActiveChannels == 4)
                    MaxNumberOfLogs = 523264;
                else
                    MaxNumberOfLogs = 408800;
                break;
            case "Obbera 177-T1":
            case "Obbera 177-T2":
            case "Obbera 177-T3":
            case "Obbera 177-T4":
            case "Obbera 177-H1":
                // Each value is 48771 divided by the active count and rounded down: 48771/4 =
                // 12192.75 gives 12192. Zero or five and more channels keep 400000.
                if(numActiveChannels == 1)
                    MaxNumberOfLogs = 48771;
                else if(numActiveChannels == 2)
                    MaxNumberOfLogs = 24385;
                else if(numActiveChannels == 3)
                    MaxNumberOfLogs = 16257;
                else if(numActiveChannels == 4)
                    MaxNumberOfLogs = 12192;
                break;
            default:
                MaxNumberOfLogs = 400000;
                break;
        }
        return MaxNumberOfLogs;
    }

    /* die Maßeinheit der Kanäle in Abhängigkeit vom Loggertyp zurückgeben */
    public static string GetChannelUnit(string pLogger, int pChannelIndex)
    {
      string no_connect = "-";
      string ch_temperature = "°C";
      string ch_humidity = "%rH";
      string ch_td_temperature = "td°C";
      string ch_pressure = "mbar";
      string unknown_probe = "?";      

      // This value is returned unchanged when the guard fails or the index is above 4. An empty
      // model name, a negative index or index 5 all give °C.
      string retval = ch_temperature;

      // pLogger must not be null, because Length is read before any other check. A null name
      // throws NullReferenceException.
      if(pLogger.Length > 0 && pChannelIndex > -1)
      {
        // The case labels are zero-based channel indexes. An unlisted model gives "?" at indexes 0
        // and 1 and "-" at indexes 2 to 4. For example, "174" appears in no list here, so its
        // index 0 gives "?".
        switch(pChannelIndex)
        {
          case 0: //Channel 1
            // Worked example for "obbera 176 P1": index 0 gives %rH, 1 gives °C, 2 gives %rH, 3
            // gives °C and 4 gives mbar.
            switch(pLogger)
            {
              case "Obbera 175-T1":
              case "Obbera 175-T2":
              case "Obbera 175-T3":
              case "Obbera 175-T4":
              case "obbera 175 T1 2010":
              case "obbera 175 T2 2010":
              case "obbera 175 T3 2010":
              case "obbera 176 T1":
              case "obbera 176 T2":
              case "obbera 176 T3":
              case "obbera 176 T4":
              case "Obbera 177-T1":
              case "Obbera 177-T2":
              case "Obbera 177-T3":
              case "Obbera 177-T4":
                  retval = ch_temperature;
                  break;
              case "Obbera 175-H1":
              case "Obbera 175-H2":
              case "obbera 175 H1 2010":
              case "obbera 176 H1":
              case "obbera 176 H2":
              case "obbera 176 P1":
              case "Obbera 177-H1":
                  retval = ch_humidity;
                  break;
              default:
                  retval = unknown_probe;
                  break;
            }
            break;
          case 1: //Channel 2
            switch(pLogger)
            {
              case "Obbera 175-H2":
              case "Obbera 175-T2":
              case "Obbera 175-T3":
              case "Obbera 175-T4":
              case "obbera 175 T2 2010":
              case "obbera 175 T3 2010":
              case "obbera 175 H1 2010":
              case "obbera 176 T2":
              case "obbera 176 T3":
              case "obbera 176 T4":
              case "obbera 176 P1":
              case "obbera 176 H1":
              case "obbera 176 H2":
              case "Obbera 177-T2":
              case "Obbera 177-T3":
              case "Obbera 177-T4":
              case "Obbera 177-H1":
                  retval = ch_temperature;
                  break;
              default:
                  retval = unknown_probe;
                  break;
            }
            break;
          case 2: //Channel 3
              switch(pLogger)
              {
                case "obbera 176 P1":
                case "obbera 176 H1":
                case "obbera 176 H2":
                case "Obbera 177-H1":
                      retval = ch_humidity;
                      break;
                  case "Obbera 175-T4":
                  case "Obbera 177-T3":
                  case "Obbera 177-T4":
                      retval = ch_temperature;
                  break;
                  default:
                      retval = no_connect;
                      break;
              }
              break;
          case 3: //Channel 4
              switch(pLogger)
              {
                  case "obbera 176 T3":
                  case "obbera 176 T4":
                  case "obbera 176 P1":
                  case "obbera 176 H1":
                  case "obbera 176 H2":
                  case "Obbera 177-H1":
                  case "Obbera 177-T4":
                      retval = ch_temperature;
                      break;
                  // At index 3, this model alone gets the unknown marker instead of °C or not
                  // connected.
                  case "Obbera 177-T3":
                      retval = unknown_probe;
                      break;
                  default:
                      retval = no_connect;
                      break;
              }
            break;
          case 4: //Channel 5
            switch(pLogger)
            {
              case "obbera 176 T3":
              case "obbera 176 T4":
              case "obbera 176 P1":
              case "obbera 176 H1":
              case "obbera 176 H2":
              case "Obbera 177-H1":
              case "Obbera 177-T4":
              case "Obbera 177-T3":
              case "Obbera 175-S1":
              case "Obbera 175-S2":
                  retval = ch_pressure;
                  break;
              default:
                  retval = no_connect;
                  break;
            }
            break;
        }
      }

      return retval;
    }

    /// <summary>
    /// Builds a new list of selectable probe names for one channel of a model, so callers may
    /// change the returned list. The entries are display text, and wherever the disconnected entry
    /// appears it comes last.
    /// </summary>
    public static System.Collections.Generic.List<string> GetChannelProbes(string pLogger, int pChannelIndex)
      {
        string probe_disconnected = "abgeschaltet";
        string probe_humidity = "Humidity probe";
        System.Collections.Generic.List<string> probes = new System.Collections.Generic.List<string>();

        // The guard matches GetChannelUnit's: a null pLogger throws. An empty name, a negative
        // index or an index above 4 return an empty list.
        if(pLogger.Length > 0 && pChannelIndex > -1)
        {
          switch(pChannelIndex)
          {
            // Index 0 is the only index with a default, so every model that passes the guard gets
            // at least one entry here. The name "unknown" is matched literally and gets two probes
            // followed by the disconnected entry.
            case 0:
              switch(pLogger)
              {
                case "174":
                case "174t":
                case "174h":
                case "174th":
                        probes.Add("Temperatur");
                        break;
                case "Obbera 175-S1": 
                case "Obbera 175-S2":
                        probes.Add("U/I-Sensor 0..1 V");
                        probes.Add("U/I-Sensor 0..10 V");
                        probes.Add("U/I-Sensor 0..20 mA");
                        break;
                case "Obbera 175-T3":
                                probes.Add("NiCr-Ni Thermoelement");
                                probes.Add("Cu-CuNi Thermoelement");
                                break;
                case "obbera 175 T1 2010":
                case "Obbera 175-T1":
                case "obbera 175 T2 2010":
                case "Obbera 175-T2":
                case "obbera 175 T2":
                                probes.Add("NTC (internal)");
                                break;
                case "obbera 175 T3 2010":
                                probes.Add("(K)NiCr-Ni Thermoelement");
                                probes.Add("(T)Cu-CuNi Thermoelement");
                                probes.Add(probe_disconnected);
                                break;
                case "obbera 176 H1":
                case "obbera 176 H2":
                case "obbera 176 P1":
                                probes.Add(probe_humidity);
                                probes.Add(probe_disconnected);
                                break;
                case "obbera 176 T1":
                                probes.Add("Pt 100 (internal)");
                                break;
                case "obbera 176 T2":
                                probes.Add("Pt 100");
                                probes.Add(probe_disconnected);
                                break;
                case "obbera 176 T3":
                case "obbera 176 T4":
                                probes.Add("(K)NiCr-Ni Thermoelement");
                                probes.Add("(T)Cu-CuNi Thermoelement");
                                probes.Add("(J)FeCu-Ni Thermoelement");
                                probes.Add(probe_disconnected);
                                break;
                case "Obbera 175-H1":
                case "Obbera 175-H2":
                case "obbera 175 H1 2010":
                case "Obbera 177-H1":
                        probes.Add(probe_humidity);
                        break;
                case "Obbera 177-T1":
                    probes.Add("probe_°C");
                        break;
                case "Obbera 177-T2":
                case "Obbera 177-T3":
                case "Obbera 177-T4":
                        probes.Add("probe_°C");
                        probes.Add(probe_disconnected);
                break;
                case "unknown":
                    probes.Add("probe1_°C");
                    probes.Add("probe2_°C");
                    probes.Add(probe_disconnected);
                    break;
                default:
                    probes.Add("probe1_°C");
                    break;
              }
              break;
            // From index 1 on there is no default, so an unlisted model gets an empty list. For
            // example, "174" gets one entry at index 0 and none at index 1.
            case 1:
              switch(pLogger)
              {
                case "174h":
                case "174th":
                  probes.Add("Feuchte");
                  break;
                case "obbera 175 H1 2010":
                  probes.Add("NTC(HUM 175)");
                  break;
                case "obbera 175 T2 2010":
                  probes.Add("NTC (external)");
                  probes.Add(probe_disconnected);
                  break;
                case "Obbera 175-T3":
                  probes.Add("NiCr-Ni Thermoelement");
                  probes.Add("Cu-CuNi Thermoelement");
                  break;
                case "obbera 175 T3 2010":
                  probes.Add("(K)NiCr-Ni Thermoelement");
                  probes.Add("(T)Cu-CuNi Thermoelement");
                  probes.Add(probe_disconnected);
                  break;
                case "Obbera 177-H1":
                  probes.Add("NTC (internal)");
                  break;
                case "obbera 176 T2":
                  probes.Add("Pt 100");
                  probes.Add(probe_disconnected);
                  break;
                case "obbera 176 T3":
                case "obbera 176 T4":
                  probes.Add("(K)NiCr-Ni Thermoelement");
                  probes.Add("(T)Cu-CuNi Thermoelement");
                  probes.Add("(J)FeCu-Ni Thermoelement");
                  probes.Add(probe_disconnected);
                  break;
                case "obbera 176 H1":
                case "obbera 176 H2":
                case "obbera 176 P1":
                  probes.Add("NTC (Hum 176)");
                  probes.Add(probe_disconnected);
                  break;
                case "Obbera 175-T2":
                case "Obbera 175-H1":
                case "Obbera 175-H2":
                  probes.Add("probe_td°C");
                  probes.Add("probe_%rH");
                  break;
                case "Obbera 177-T2":
                case "Obbera 177-T3":
                case "Obbera 177-T4":
                      probes.Add("probe_°C");
                      probes.Add(probe_disconnected);
                      break;
              }
              break;
            case 2:
              switch(pLogger)
              {
                // Example: "obbera 176 T3" at index 2 gives four entries, the three thermocouple
                // types followed by the disconnected entry.
                case "obbera 176 T3":
                case "obbera 176 T4":
                  probes.Add("(K)NiCr-Ni Thermoelement");
                  probes.Add("(T)Cu-CuNi Thermoelement");
                  probes.Add("(J)FeCu-Ni Thermoelement");
                  probes.Add(probe_disconnected);
                  break;
                case "Obbera 177-T2":
                case "Obbera 177-T3":
                case "Obbera 177-T4":
                      probes.Add("probe_°C");
                      probes.Add(probe_disconnected);
                      break;
                case "obbera 176 P1":
                case "obbera 176 H1":
                case "obbera 176 H2":
                      probes.Add("Humidity probe");
                      probes.Add(probe_disconnected);
                      break;
              }
              break;
            case 3:
              switch(pLogger)
              {
                case "obbera 176 T3":
                case "obbera 176 T4":
                  probes.Add("(K)NiCr-Ni Thermoelement");
                  probes.Add("(T)Cu-CuNi Thermoelement");
                  probes.Add("(J)FeCu-Ni Thermoelement");
                  probes.Add(probe_disconnected);
                  break;
                case "obbera 176 H1":
                case "obbera 176 H2":
                case "obbera 176 P1":
                  probes.Add("NTC (Hum 176)");
                  probes.Add(probe_disconnected);
                  break;
              }
                break;
            case 4:
                switch(pLogger)
                {
                    // Only this model gets a probe at index 4. GetChannelUnit still reports mbar
                    // at that index for several other models, and their list here is empty.
                    case "obbera 176 P1":
                        probes.Add("Pressure probe");
                        break;
                }              
            break;
        }
      }

      return probes;
    }

    /* liefert das minimale Messinterval des Loggertyps */    
    public static int GetMinMeasuringInterval(string pLoggerType)
    {
        // Model names must match exactly. Unlisted names, including all 177 models, get 2, not the
        // starting value of 1.
        int minMeasuringInterval = 1;

        // A null name matches no case and also gets 2. Examples: "174h" gives 60, "obbera 175 T1
        // 2010" gives 10 and "obbera 176 P1" gives 1.
        switch(pLoggerType)
        {
            case "174":
            case "174h":
            case "174t":
            case "174th":
                minMeasuringInterval = 60;
                break;
            case "Obbera 175-T1":
            case "Obbera 175-T2":
            case "Obbera 175-T3":
            case "Obbera 175-H1":
            case "Obbera 175-H2":
            case "obbera 175 S1 2010":
            case "obbera 175 S2 2010":
            case "obbera 175 T1 2010":
            case "obbera 175 T2 2010":
            case "obbera 175 T3 2010":
            case "obbera 175 H1 2010":
            case "obbera 175 H2 2010":
                minMeasuringInterval = 10;
                break;
            case "Obbera 175-S1":
            case "Obbera 175-S2":
            case "obbera 176 T1":
            case "obbera 176 H1":
            case "obbera 176 H2":
            case "obbera 176 T2":
            case "obbera 176 T3":
            case "obbera 176 T4":
            case "obbera 176 P1":
                minMeasuringInterval = 1;
                break;
            default:
                minMeasuringInterval = 2;
                break;
        }
        return minMeasuringInterval;
    }

  }

}
