// Stands in for the Tcddka measurement-data library.
using System;
using System.Collections.Generic;

namespace Tcddka
{
	/// <summary>A protocol file: Load replaces the protocols with those of a file, Add appends one, Save writes them all.</summary>
	public class tcvi2fileClass
	{
		private readonly ProtocolCollection protocols = new ProtocolCollection();

		public int Count { get { return protocols.Count; } }

		public object _NewEnum { get { return protocols._NewEnum; } }

		/// <summary>False if the file cannot be read or is not of this library's layout.</summary>
		public bool Load(string fileName)
		{
			List<Protocol> read = ProtocolFile.Read(fileName);
			if (read == null)
				return false;
			protocols.Clear();
			foreach (Protocol p in read)
				protocols.Add(p);
			return true;
		}

		/// <summary>Appends the protocol and returns it; null if the argument is no Protocol.</summary>
		public object Add(object protocol)
		{
			Protocol p = protocol as Protocol;
			if (p != null)
				protocols.Add(p);
			return p;
		}

		public bool Save(string fileName)
		{
			try
			{
				ProtocolFile.Write(fileName, protocols);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}

	/// <summary>Converter of a logger's memory-card file.</summary>
	public interface tc17cfile
	{
		object Convert(string fileName);
	}

	/// <summary>Reads a memory-card file written in this library's layout; Convert returns its first Protocol, or null.</summary>
	public class tc17cfileClass : tc17cfile
	{
		public object Convert(string fileName)
		{
			List<Protocol> read = ProtocolFile.Read(fileName);
			return read == null || read.Count == 0 ? null : read[0];
		}
	}
}
