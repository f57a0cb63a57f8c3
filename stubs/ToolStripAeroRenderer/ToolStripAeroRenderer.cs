// Stand-in for the outside Szotar.WindowsForms.ToolStripAeroRenderer: a plain renderer that draws
// as the system renderer does, whatever ToolbarTheme it is given.
using System.Windows.Forms;

namespace Szotar.WindowsForms {
    public class ToolStripAeroRenderer : ToolStripSystemRenderer {
        public ToolStripAeroRenderer(ToolbarTheme theme) {
        }
    }
}
