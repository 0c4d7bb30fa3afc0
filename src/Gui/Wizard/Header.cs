using System.Windows.Forms;

namespace Gui.Wizard
{
    /// <summary>
    /// Top band of a wizard page that holds its title and description labels.
    /// </summary>
    public class Header : Panel
    {
    }
}
