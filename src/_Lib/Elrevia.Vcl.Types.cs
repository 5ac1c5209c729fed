/*
 * Defines TRect, a rectangle stored as four integer edges, and EmptyRect, a shared instance whose
 * edges are set to zero in the static constructor. The constructor then forces the System unit's
 * static setup to run.
 */
#pragma warning disable 1591

namespace Elrevia.Vcl.Types {
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Vcl;
using Elrevia.Delphi;
using Elrevia.Delphi.System;

#region Constant Type : TRect
/// <summary>
/// The four edges are independent fields; nothing enforces Left &lt;= Right or Top &lt;= Bottom.
/// </summary>
public struct @TRect
{
    #region Field : Left
    public int @Left;
    #endregion
    #region Field : Right
    public int @Right;
    #endregion

    #region Field : Top
    public int @Top;
    #endregion
    #region Field : Bottom
    public int @Bottom;
    #endregion

}
#endregion

public class Unit {
    #region Variable : @EmptyRect
    /// <summary>
    /// A public, mutable static field, so assigning one of its edges changes it for every reader.
    /// </summary>
    public static TRect @EmptyRect;
    #endregion

    static Unit() 
    {
        Elrevia.Vcl.Types.Unit.@EmptyRect.@Left = 0;
        Elrevia.Vcl.Types.Unit.@EmptyRect.@Right = 0;
        Elrevia.Vcl.Types.Unit.@EmptyRect.@Top = 0;
        Elrevia.Vcl.Types.Unit.@EmptyRect.@Bottom = 0;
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
