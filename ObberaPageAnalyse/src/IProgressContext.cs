namespace Obbera.Page
{
	/// <summary>
	/// Shows how far a long task has come.
	/// </summary>
	public interface IProgressContext
	{
		void UpdateProgress(double progress);
		void UpdateProgressBackground(double progress);
		void UpdateStatus(string status);
		void Finish();
	}
}
