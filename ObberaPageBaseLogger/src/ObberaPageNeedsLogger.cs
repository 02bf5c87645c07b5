using System;
using Obbera.Model;

namespace Obbera.Page
{
	/// <summary>
	/// A page working on the logger model; it hears when the logger is disconnected.
	/// </summary>
	public abstract class ObberaPageNeedsLogger : ObberaPageBase
	{
		protected override Type ModelType
		{
			get { return typeof(ModelLogger); }
		}

		public ModelLogger LoggerModel
		{
			get { return (ModelLogger)Model; }
		}

		public override bool Init()
		{
			if (!base.Init())
				return false;
			LoggerModel.DeviceDisconnected += delegate { OnDeviceDisconnected(); };
			return true;
		}

		protected virtual void OnDeviceDisconnected()
		{
		}
	}
}
