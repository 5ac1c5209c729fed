/*
 * Process entry point: Main hands off to MouseButtonSwapper, which runs the message loop on an STA
 * thread around a new TMainForm. The explicit static constructor runs the System, Main and Info
 * unit initializers before either method executes.
 */
#pragma warning disable 1591

namespace MouseButtonSwapper {
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Elrevia.Vcl;
    using Elrevia.Delphi;
    using Elrevia.Delphi.System;
    using Elrevia.Vcl.Forms;
    using Elrevia.Examples.Delphi.MouseButtonSwapper.Main;


  public class Unit {
    [STAThread]
    public static void Main()
    {
      @MouseButtonSwapper();
    }

    [STAThread]
    public static void @MouseButtonSwapper() 
    {
      // Returns only after the main form has closed.
      global::System.Windows.Forms.Application.Run(new TMainForm());
    }

    static Unit() 
    {
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.System.Unit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Examples.Delphi.MouseButtonSwapper.Main.Unit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Examples.Delphi.MouseButtonSwapper.Info.Unit).TypeHandle);
    }
  }
}  

#pragma warning restore 1591
