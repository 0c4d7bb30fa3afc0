/*
 * Delegate for page events, receiving the sender and a PageEventArgs.
 */
namespace Gui.Wizard
{
    public delegate void PageEventHandler(object sender, PageEventArgs e);
}
