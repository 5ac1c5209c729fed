// The Vcl namespaces that the units name in their using lines; nothing in them is called.
namespace Elrevia.Vcl.Forms {}
namespace Elrevia.Vcl.StdCtrls {}
namespace Elrevia.Vcl.ExtCtrls {}
namespace Elrevia.Vcl.Graphics {}
namespace Elrevia.Vcl.Controls {}
namespace Elrevia.Vcl.Tabs {}
