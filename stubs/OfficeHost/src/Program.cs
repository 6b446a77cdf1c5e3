// Stand-in for starting Word (or PowerPoint) with the add-in installed: OfficeHost [--word|--powerpoint] <document.txt>.
// The licence server the add-in asks (LicenseServerAddress in OfficeHost.exe.config) is the refusing stand-in,
// started here on that address's port.
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using LicenseServer;

namespace OfficeHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var powerPoint = args.Contains("--powerpoint");
            var path = args.FirstOrDefault(a => !a.StartsWith("--"));
            if (path == null || args.Any(a => a.StartsWith("--") && a != "--powerpoint" && a != "--word"))
            {
                Console.Error.WriteLine("usage: OfficeHost.exe [--word|--powerpoint] <document.txt>");
                return 2;
            }

            var address = new Uri(ConfigurationManager.AppSettings["LicenseServerAddress"]);
            using (new RefusingLicenseServer(address.Port))
            {
                Application.ThreadException += (s, e) => Console.Error.WriteLine(e.Exception);
                Application.EnableVisualStyles();
                Application.Run(new HostWindow(path, powerPoint));
            }

            return 0;
        }
    }
}
