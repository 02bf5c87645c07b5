/*
 * Declares the home page view with its resource manager, and its presenter.
 */
using System.Resources;
using SydaTia;

namespace Obbera.Page
{
	public interface IHomePage : IView
	{
		ResourceManager ResManager { get; }
	}

	public interface IPresenterHome : IPresenter
	{
	}
}
