using System;
using System.Windows;
using CamScan_Language;

namespace CamScan_Language.Example
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Console.WriteLine("Load: " + CfgHelper.Load() + ", language: " + CfgHelper.StrLanguageXml);
            if (args.Length > 0)
            {
                CfgHelper.StrLanguageXml = args[0];
                // Save writes the saved XML to the console first.
                Console.WriteLine(Environment.NewLine + "Save: " + CfgHelper.Save());
            }
            ApplyLanguage();
        }

        // Needs WPF, so Windows: under Mono the missing PresentationFramework stops the program here.
        static void ApplyLanguage()
        {
            new Application();
            Common.EventUpdateCompleted += (sender, e) => Console.WriteLine("Language: " + Application.Current.Resources["Language"]);
            Common.CurrentLanguageFile = CfgHelper.StrLanguageXml;
        }
    }
}
