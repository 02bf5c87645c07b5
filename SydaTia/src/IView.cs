namespace SydaTia
{
	/// <summary>
	/// An IView is an interface for presenters to display the current state
	/// of the presented data. In Obbera.Common, the default assumption is
	/// <code>
	/// <blockquote>
	/// View ::= {ViewModel}
	/// </blockquote>
	/// </code>
	/// i.e. a display is associated with exactly one data model. The original MVP pattern
	/// config is with T being a <see cref="IViewModel"/> class.
	/// </summary>
	/// <example>
	/// A GraphView view binds the GraphModel data model, which has the members
	/// <code>
	/// <blockquote>
	/// string XAxisTitle:
	/// string YAxisTitle:
	/// List&lt;ISettingsMeasurand> XValues:
	/// List&lt;ISettingsChannel> Channels:
	/// List&lt;ISettingsMeasurand> YValues:
	/// </blockquote>
	/// </code>
	/// Thus, a view to display this collection of data can be quite plain
	/// <code>
	/// <blockquote>
	/// public interface IValueView : IView&lt;GraphModel&gt; {
	///     String GetXAxisTitle();
	///     void SetXAxisTitle(string pTitle);
	///     String GetYAxisTitle();
	///     void SetYAxisTitle(string pTitle);
	///     List&lt;ISettingsMeasurand&gt; GetXValues();
	///     void SetXValues(List&lt; ISettingsMeasurand &gt; pValues);
	///     List&lt;ISettingsChannel&gt; GetChannels();
	///     void SetChannels(List&lt; ISettingsChannel &gt; pChannels);
	///     List&lt;ISettingsMeasurand&gt; GetYValues();
	///     void SetYValues(List&lt; ISettingsMeasurand &gt; pValues);
	/// }
	/// </blockquote>
	/// </code>
	/// </example>
	/// <remarks>This seems to be the way how MVP is implemented over here: Scrapped. Is is now a polymorphous view, and some functionality
	/// is put into the passive view. </remarks>
	public interface IView
	{
		/// <summary>
		/// each view knows exactly to be connected to one model;
		/// the presenter assigns them to one another.
		/// </summary>
		void SetModel( IViewModel model );

		/// <summary>
		/// Counterpart of SetModel. The interface fixes no order between the two calls.
		/// </summary>
		void SetPresenter( IPresenter presenter );
	}

}
