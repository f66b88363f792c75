// Stand-in for the Infragistics WinForms control suite, which can't be had here.
// Written only from the calls this program makes; it is not the suite's code.
#pragma warning disable
namespace Infragistics.Win.CalcEngine { internal class __NsMarker {} }
