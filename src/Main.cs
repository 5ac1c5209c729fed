#pragma warning disable 1591

namespace Elrevia.Examples.Delphi.MouseButtonSwapper.Main {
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
