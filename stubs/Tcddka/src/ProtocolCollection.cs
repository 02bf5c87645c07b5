// Stands in for the Tcddka measurement-data library.
using System.Collections.Generic;

namespace Tcddka
{
	/// <summary>Protocols in order of adding; _NewEnum yields them as Protocol.</summary>
	public class ProtocolCollection
	{
		private readonly List<Protocol> items = new List<Protocol>();

		public int Count { get { return items.Count; } }

		public void Add(Protocol protocol)
		{
			items.Add(protocol);
		}

		public void Clear()
		{
			items.Clear();
		}

		public object _NewEnum { get { return items.ToArray().GetEnumerator(); } }
	}

	/// <summary>Description texts; _NewEnum yields them as string.</summary>
	public class DescCollection
	{
		private readonly List<string> items = new List<string>();

		public object _NewEnum { get { return items.ToArray().GetEnumerator(); } }
	}
}
