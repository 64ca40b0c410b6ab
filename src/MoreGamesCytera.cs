/*
 * Forwards a static call to a natively linked external function.
 */
using System.Runtime.InteropServices;

public class MoreGamesCytera
{
    /// <summary>
    /// "__Internal" binds to statically linked code, not a separate library.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void _openMoreGames();

    public static void OpenMoreGamesWindow()
    {
        _openMoreGames();
    }
}
