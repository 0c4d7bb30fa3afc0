using System.Windows.Forms;

namespace Gui.Wizard
{
    /// <summary>
    /// Area of the welcome page that holds its texts and messages.
    /// </summary>
    public class InfoContainer : Panel
    {
    }
}
