using System.Windows.Forms;

namespace Gui.Wizard
{
    /// <summary>
    /// Top band of the network connection page that holds its title.
    /// </summary>
    public class HeaderNetworkConnection : Panel
    {
    }
}
