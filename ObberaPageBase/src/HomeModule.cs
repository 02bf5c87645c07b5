/*
 * Keeps one lazily created HomeModule for the whole process and uses it to join a home page view
 * to a new PresenterHome. SetView remembers the last IHomePage it was given and builds a fresh
 * presenter whenever it has one, even if the current argument is some other view.
 */
using SydaTia;

namespace Obbera.Page
{
    public class HomeModule
    {
        private static HomeModule _instance;
        private IHomePage _IHomePage;
        private PresenterHome _presenter;

           
        private HomeModule()
        {
        }

        public static HomeModule GetInstance()
        {
            if (_instance != null)
                return _instance;

            _instance = new HomeModule();
            return _instance;
        }

        public void SetView(IView view)
        {
            if(view is IHomePage)
            {
                _IHomePage = (IHomePage)view;
            }

            if (_IHomePage != null)
            {
                _presenter = new PresenterHome(_IHomePage); 
            }
        }   
   
    }
}
