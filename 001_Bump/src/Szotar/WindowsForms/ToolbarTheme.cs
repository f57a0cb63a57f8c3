/*
 * Lists the visual styles a toolbar can take, numbered zero to four.
 */
namespace Szotar.WindowsForms {
    public enum ToolbarTheme {
        Toolbar = 0,
        MediaToolbar = 1,
        CommunicationsToolbar = 2,
        BrowserTabBar = 3,
        HelpBar = 4,
    }
}
