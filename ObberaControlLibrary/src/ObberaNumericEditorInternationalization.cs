namespace ObberaControlLibrary
{
	/// <summary>
	/// Texts of the numeric editors in the user's language, naming the lower and upper limit.
	/// </summary>
	public class ObberaNumericEditorInternationalization
	{
		public string MinInclusiveText { get; set; }

		public string MaxInclusiveText { get; set; }
	}
}
