/*
 * Declares the user32 entry points and constants the main form uses to read and change the
 * mouse-button swap. The static constructor forces the System and Types units to initialize first,
 * then calls the Initialize hook, which does nothing.
 */
#pragma warning disable 1591

namespace Elrevia.Vcl.Windows {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Elrevia.Vcl;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl.Types;

public class Unit {
    #region Constants
    public const int @SM_SWAPBUTTON = 23;
    public const uint @SPI_SETMOUSEBUTTONSWAP = 0x0021;
    /// <summary>
    /// Flags for the fWinIni argument, combined with bitwise OR.
    /// </summary>
    public const uint @SPIF_UPDATEINIFILE = 1;
    public const uint @SPIF_SENDCHANGE = 2;
    #endregion

    #region External : GetSystemMetrics
    [DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="GetSystemMetrics")]
    public static extern int @GetSystemMetrics([In][MarshalAs(UnmanagedType.I4)] int @nIndex);
    #endregion

    #region External : SystemParametersInfo
    /// <summary>
    /// CharSet.Auto lets the marshaler bind to the A or W export. The four-byte result is read as a
    /// LongBool, where nonzero means success. The swap action does not use pvParam, so the caller
    /// passes IntPtr.Zero.
    /// </summary>
    [DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="SystemParametersInfo")]
    public static extern LongBool @SystemParametersInfo(
        [In][MarshalAs(UnmanagedType.U4)] uint @uiAction,
        [In][MarshalAs(UnmanagedType.U4)] uint @uiParam,
        IntPtr @pvParam,
        [In][MarshalAs(UnmanagedType.U4)] uint @fWinIni);
    #endregion

    static Unit() 
    {
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.System.Unit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Types.Unit).TypeHandle);
        Initialize();
    }

    #region Unit initialization
    public static void Initialize() {
    }
    #endregion
}
}


#pragma warning restore 1591
