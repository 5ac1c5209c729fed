/*
 * Its static constructor makes sure the Elrevia.Delphi.System unit has been set up, then calls an
 * Initialize hook that does nothing.
 */
#pragma warning disable 1591

namespace Elrevia.Examples.Delphi.MouseButtonSwapper.Info {
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Vcl;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl.Forms;

public class Unit {
    static Unit() 
    {
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.System.Unit).TypeHandle);
        Initialize();
    }

    #region Unit initialization
    public static void Initialize() {
    }
    #endregion
}
}

#pragma warning restore 1591
