using System.Windows.Forms;

namespace TeltaLix.SmartBrowser.Mui;

/// <summary>
/// To be used as a faster alternative to "Ac.Mui.Localization" in the SmartBrowser project (because 8/2023
/// there is no differentiation made between the Assembly-s calling, and the JIT compiler does so an
/// in flow optimization -which causes the "Ac.Mui.Localization" methods to fail, since projects which
/// are not installed as MUI (subdirectories exist in the bin/Debug and bin/Release directories,
/// in which the 'Mui/Localisation.xml' file is stored) are considered as Executed statically.
/// </summary>
public static class SmartBrowserMui
{
    /// <summary>
    /// NoInlining keeps this method in its own frame, so GetExecutingAssembly resolves to this
    /// assembly rather than to a caller it was inlined into.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetString (string mlCode, string defaultValue = "")
    {
        return Ac.Mui.Localization.GetString
        (System.Reflection.Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
    }

    /// <summary>
    /// NoInlining is needed here so that GetCallingAssembly reports the real caller of this method.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetString (string name, object[] arguments)
    {
        // Texts are looked up for the caller's assembly, unlike the overload above, which uses
        // this one.
        return Ac.Mui.Localization.GetString
        (
        System.Reflection.Assembly.GetCallingAssembly(), 
        name, arguments, null, 
        null, false, false);
    }

    public static void SetControlsText (Control container)
    {
        Ac.Mui.Localization.SetControlsText (container);
    }
}
