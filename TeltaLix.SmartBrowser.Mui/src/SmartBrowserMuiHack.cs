/*
 * Declares a public class with no fields or behavior, only an empty parameterless constructor.
 */
namespace TeltaLix.SmartBrowser.Mui;

public class SmartBrowserMuiHack
{
    public SmartBrowserMuiHack()
    {
    }
}
