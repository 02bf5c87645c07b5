using Obbera.Model;

namespace Obbera.Page
{
	/// <summary>
	/// The page "ConnectDevice". Opened with a page to return to, it shows that page once a logger
	/// is connected.
	/// </summary>
	public abstract class ObberaPageBaseConnectDevice : ObberaPageNeedsLogger
	{
		private ObberaPageBase mReturnTo;

		public override string PageName
		{
			get { return "ConnectDevice"; }
		}

		public override bool Init()
		{
			if (!base.Init())
				return false;
			LoggerModel.DeviceConnected += delegate { ReturnAfterConnect(); };
			return true;
		}

		public void Show(ObberaPageBase returnTo)
		{
			mReturnTo = returnTo;
			Show();
		}

		private void ReturnAfterConnect()
		{
			ObberaPageBase returnTo = mReturnTo;
			mReturnTo = null;
			if (returnTo != null)
				returnTo.Show();
		}
	}
}
