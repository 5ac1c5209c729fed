/*
 * Builds a small window that shows which mouse button is primary and swaps the buttons when
 * clicked. Swapped reads the current setting through GetSystemMetrics, and ShowState writes it
 * into the label. On a click, btnSwapClick asks Windows to invert the setting with
 * SystemParametersInfo, then reads it back, so the label shows what the system reports rather than
 * what was requested. The Unit class forces the units this one depends on to initialize in a fixed
 * order.
 */
#pragma warning disable 1591

namespace Elrevia.Examples.Delphi.MouseButtonSwapper.Main {
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Vcl;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl.Forms;
using Elrevia.Vcl.StdCtrls;
using Elrevia.Vcl.ExtCtrls;
using Elrevia.Vcl.Graphics;
using Elrevia.Vcl.Controls;
using Elrevia.Vcl.Tabs;
using Elrevia.Vcl.Windows;

#region Class : TMainForm
public class @TMainForm : Form
{
    #region Field : lblState
    public Label @lblState;
    #endregion
    #region Field : btnSwap
    public Button @btnSwap;
    #endregion

    public @TMainForm()
    {
        Text = "Mouse Button Swapper";
        ClientSize = new global::System.Drawing.Size(240, 90);
        @lblState = new Label();
        @lblState.SetBounds(16, 16, 208, 20);
        @btnSwap = new Button();
        @btnSwap.Text = "Swap buttons";
        @btnSwap.SetBounds(16, 48, 120, 28);
        @btnSwap.Click += @btnSwapClick;
        Controls.Add(@lblState);
        Controls.Add(@btnSwap);
        // Fills in the label before the form is shown, so the first paint is already correct.
        @ShowState();
    }

    #region Method : Swapped
    public bool @Swapped()
    {
        // A nonzero result means the buttons are swapped and the right button is primary.
        return Elrevia.Vcl.Windows.Unit.@GetSystemMetrics(Elrevia.Vcl.Windows.Unit.@SM_SWAPBUTTON) != 0;
    }
    #endregion

    #region Method : ShowState
    public void @ShowState()
    {
        @lblState.Text = @Swapped() ? "Primary button: right" : "Primary button: left";
    }
    #endregion

    #region Method : btnSwapClick
    public void @btnSwapClick(object @Sender, EventArgs @e)
    {
        // Passes 1 to swap when the buttons are currently unswapped and 0 to restore them. The
        // flags save the change to the user profile and broadcast it to other windows.
        Elrevia.Vcl.Windows.Unit.@SystemParametersInfo(Elrevia.Vcl.Windows.Unit.@SPI_SETMOUSEBUTTONSWAP, @Swapped() ? 0u : 1u, IntPtr.Zero,
            Elrevia.Vcl.Windows.Unit.@SPIF_UPDATEINIFILE | Elrevia.Vcl.Windows.Unit.@SPIF_SENDCHANGE);
        // Because the label is set from a fresh read, a call that did not take effect leaves the
        // old state on screen.
        @ShowState();
    }
    #endregion
}
#endregion

public class Unit {
    static Unit() 
    {
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.System.Unit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Windows.Unit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Examples.Delphi.MouseButtonSwapper.Info.Unit).TypeHandle);
        Initialize();
    }

    #region Unit initialization
    public static void Initialize() {
    }
    #endregion
}
}

#pragma warning restore 1591
