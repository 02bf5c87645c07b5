using System.Windows.Controls;

namespace ObberaControlLibrary
{
	/// <summary>
	/// Text box for a number; the texts naming its limits are shared by every numeric editor.
	/// </summary>
	public class ObberaNumericEditor : TextBox
	{
		internal static ObberaNumericEditorInternationalization Texts { get; private set; }

		/// <summary>Sets the limit texts of every numeric editor.</summary>
		public static void Internationalization(ObberaNumericEditorInternationalization texts)
		{
			Texts = texts;
		}
	}
}
