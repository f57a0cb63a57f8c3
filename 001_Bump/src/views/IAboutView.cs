/*
 * Actions the About window offers: loading its content and closing.
 */
namespace Bump.views
{
    public interface IAboutView
    {
        void LoadData();
        void CloseForm();
    }
}
