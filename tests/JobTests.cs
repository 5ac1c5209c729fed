/*
 * Checks two things against live system state. The main form reports and toggles the display's
 * mouse-button swap, read back through GetSystemMetrics. The Delphi system unit's initialization
 * sets the UI culture from a per-user registry value named after the app domain's friendly name.
 * The locale test rewrites that value between InitializeUnit calls and restores the registry and
 * culture in finally.
 */
using System;
using System.Globalization;
using System.Threading;
using Elrevia.Examples.Delphi.MouseButtonSwapper.Main;
using Microsoft.Win32;
using Xunit;
using Delphi = Elrevia.Delphi.System.Unit;
using Windows = Elrevia.Vcl.Windows.Unit;

// Both tests change the display's pointer mapping, so they stay in one class, which xunit runs serially.
public class MouseButtonTests
{
    static bool Swapped()
    {
        // A nonzero metric means the primary button is the right one, so assertions compare with
        // the system rather than the form.
        return Windows.GetSystemMetrics(Windows.SM_SWAPBUTTON) != 0;
    }

    [Fact]
    public void StartShowsTheDisplaysStateBothWays()
    {
        // Each pass first sets swapped (1) and then normal (0), so the label must reflect the
        // state present when the form is built; the loop ends with the buttons unswapped.
        foreach (uint swap in new uint[] { 1, 0 })
        {
            Assert.True(Windows.SystemParametersInfo(Windows.SPI_SETMOUSEBUTTONSWAP, swap, IntPtr.Zero, 0));
            using (var form = new TMainForm())
            {
                Assert.Equal(swap == 1 ? "Primary button: right" : "Primary button: left", form.lblState.Text);
            }
        }
    }

    [Fact]
    public void SwapButtonFlipsTheButtonsAndBack()
    {
        using (var form = new TMainForm())
        {
            form.Show();
            bool before = Swapped();
            string shown = form.lblState.Text;
            // Each click must flip the system flag and change the label, and a second click
            // restores both to their starting values.
            form.btnSwap.PerformClick();
            Assert.Equal(!before, Swapped());
            Assert.NotEqual(shown, form.lblState.Text);
            form.btnSwap.PerformClick();
            Assert.Equal(before, Swapped());
            Assert.Equal(shown, form.lblState.Text);
        }
    }
}

public class SystemUnitTests
{
    [Fact]
    public void LocaleOverrideSetsTheUICulture()
    {
        CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
        string name = AppDomain.CurrentDomain.FriendlyName;
        RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Elrevia\\Locales");
        try
        {
            // "DEU" should yield the specific culture de-DE, and "DE" in the next step only the
            // neutral "de".
            key.SetValue(name, "DEU");
            Delphi.InitializeUnit();
            Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
            key.SetValue(name, "DE");
            Delphi.InitializeUnit();
            Assert.Equal("de", Thread.CurrentThread.CurrentUICulture.Name);
            // Without the value, InitializeUnit should leave the culture that was set just before.
            key.DeleteValue(name);
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            Delphi.InitializeUnit();
            Assert.Equal(CultureInfo.InvariantCulture, Thread.CurrentThread.CurrentUICulture);
        }
        finally
        {
            // Passing false avoids an exception when the value is already gone.
            key.DeleteValue(name, false);
            key.Close();
            Thread.CurrentThread.CurrentUICulture = saved;
        }
    }

    [Fact]
    public void GetMetaTypeGivesOneCachedMetaclassPerType()
    {
        var form = Delphi.GetMetaType(typeof(TMainForm).TypeHandle);
        var text = Delphi.GetMetaType(typeof(string).TypeHandle);
        // A repeated handle returns the same object, while another type returns a different one
        // that still points back to its own handle.
        Assert.Same(form, Delphi.GetMetaType(typeof(TMainForm).TypeHandle));
        Assert.NotSame(form, text);
        Assert.Equal(typeof(TMainForm).TypeHandle, form.InstanceTypeHandle);
        Assert.Equal(typeof(string).TypeHandle, text.InstanceTypeHandle);
    }
}
