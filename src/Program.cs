/*
 * Starts the app only after a per-user registry value matches the running assembly version. If the
 * key is missing, a placeholder string is written first. A value that differs, including an empty
 * one, shows AboutDialog and then CountdownDialog, and only when both return OK is the version
 * stored and MainForm2 opened. A matching value opens MainForm2 directly, passing the first
 * command-line argument when one is given.
 */
using System;
using System.Windows.Forms;
using NZBcc;
using Microsoft.Win32;
using System.Reflection;

static class Program
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        string key = @"HKEY_CURRENT_USER\SOFTWARE\Dalledor";
        string head = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // Registry.GetValue returns null only when the key is missing, and returns the
        // string.Empty default when just the value is missing.
        object result = Registry.GetValue(key, "ClosedBeta", string.Empty);
        if (result == null)
        {
            Registry.SetValue(key, "ClosedBeta", "agreebeta", RegistryValueKind.String);
            result = Registry.GetValue(key, "ClosedBeta", string.Empty);
        }

        if (result.GetType() == typeof(String))
        {
            string skey = (String)result;
            if (skey != head)
            {
                AboutDialog ab = new AboutDialog();
                if (ab.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                CountdownDialog rs = new CountdownDialog();
                if (rs.ShowDialog() == DialogResult.OK)
                {
                    Registry.SetValue(key, "ClosedBeta", head, RegistryValueKind.String);
                    // Command-line arguments are not passed on this path.
                    Application.Run(new MainForm2());
                }
            }
            else
            {
                if (args.Length > 0)
                {
                    Application.Run(new MainForm2(args[0]));
                }
                else
                {
                    Application.Run(new MainForm2());
                }
            }
        }
    }
}
