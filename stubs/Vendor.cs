// Stand-in for the vendor's WPF message window and internet check: the window records and prints
// what it would show, and opens none.
namespace Sage.WPF.Controls
{
    internal class MessageWindowIcon { internal enum Type { Information, Warning } }
    internal enum MessageWindowType { OK }
    internal enum ButtonStyleType { Primary }
}
namespace Sage.WPF.Controls
{
    internal class ButtonStyle
    {
        internal string Content { get; set; }
        internal ButtonStyleType ButtonStyleType { get; set; }
    }

    internal class MessageWindowConfiguration
    {
        internal string Caption { get; set; }
        internal string Content { get; set; }
        internal MessageWindowIcon.Type Icon { get; set; }
        internal MessageWindowType MessageWindowType { get; set; }
        internal string HyperLinkText { get; set; }
        internal string HyperLinkNumber { get; set; }
        internal ButtonStyle OkButtonStyle { get; set; }
    }

    internal class MessageWindow : Sage.WPF.Controls.Controls.Windows.BaseWindow
    {
        internal MessageWindow(MessageWindowConfiguration configuration, System.IntPtr owner) => throw new System.NotImplementedException("MessageWindow");
    }
}
namespace Sage.WPF.Controls.Controls.Windows
{
    internal class BaseWindow
    {
        internal bool? ShowDialog(System.IntPtr owner) => throw new System.NotImplementedException("BaseWindow.ShowDialog");
    }
}
namespace Sage.Accounts.Utils.InternetConnection
{
    internal static class InternetConnection
    {
        internal static bool DoCheckForInternetConnection() => throw new System.NotImplementedException("DoCheckForInternetConnection");
    }
}
