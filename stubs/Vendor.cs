// Stand-in for the vendor's WPF message window and internet check: the window prints what it would
// show to standard output and opens none; the check asks this machine's network interfaces.
namespace Sage.WPF.Controls
{
    internal class MessageWindowIcon { internal enum Type { Information, Warning } }
    internal enum MessageWindowType { OK }
    internal enum ButtonStyleType { Primary }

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
        private readonly MessageWindowConfiguration configuration;

        internal MessageWindow(MessageWindowConfiguration configuration, System.IntPtr owner)
        {
            this.configuration = configuration;
        }

        // Prints the window's icon and caption, its content, its link and its button; the answer is that
        // of its one button, OK.
        internal override bool? ShowDialog(System.IntPtr owner)
        {
            MessageWindowConfiguration c = configuration;
            System.Console.WriteLine($"[{c.Icon}] {c.Caption}");
            System.Console.WriteLine(c.Content);
            if (c.HyperLinkText != null || c.HyperLinkNumber != null)
            {
                System.Console.WriteLine($"Link: {c.HyperLinkText} {c.HyperLinkNumber}");
            }
            System.Console.WriteLine($"[ {c.OkButtonStyle?.Content ?? "OK"} ]");
            return true;
        }
    }
}
namespace Sage.WPF.Controls.Controls.Windows
{
    internal abstract class BaseWindow
    {
        internal abstract bool? ShowDialog(System.IntPtr owner);
    }
}
namespace Sage.Accounts.Utils.InternetConnection
{
    using System.Net.NetworkInformation;

    internal static class InternetConnection
    {
        // On when one of this machine's network interfaces, other than loopback or a tunnel, is up; no address
        // is contacted.
        internal static bool DoCheckForInternetConnection()
        {
            try
            {
                foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (n.OperationalStatus == OperationalStatus.Up
                        && n.NetworkInterfaceType is not (NetworkInterfaceType.Loopback or NetworkInterfaceType.Tunnel))
                    {
                        return true;
                    }
                }
            }
            catch (NetworkInformationException)
            {
            }
            return false;
        }
    }
}
