// Stands in for the SelteTia USB-event COM server (tcusbwtc) that comes with the loggers' USB driver.
using System.Runtime.InteropServices;

namespace SelteTiaStub
{
	/// <summary>Keeps the registered sink; no device is attached here, so it never raises an arrival or removal.</summary>
	[ComVisible(true)]
	[Guid("AF01E413-C867-4562-9B82-CD099E5394F2")]
	[ClassInterface(ClassInterfaceType.None)]
	public class UsbEventServer : SelteTia.Itcusbwtc
	{
		private object sink;

		public void Register(object pDisp)
		{
			sink = pDisp;
		}

		public void Unregister()
		{
			sink = null;
		}
	}
}
