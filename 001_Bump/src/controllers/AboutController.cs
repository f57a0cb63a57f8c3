/*
 * Passes load and close requests straight through to the IAboutView given at construction, and
 * keeps no other state.
 */
using Bump.views;

namespace Bump.controllers
{
    public class AboutController
    {
        private IAboutView _aboutView;

        public AboutController(IAboutView aboutView)
        {
            _aboutView = aboutView;
        }

        public void LoadAction()
        {
            _aboutView.LoadData();
        }

        public void CloseAction()
        {
            _aboutView.CloseForm();
        }
    }
}
