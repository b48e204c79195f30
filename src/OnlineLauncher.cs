/*
 * Starts a website in a standalone browser window when a browser executable is found through an
 * app-path registry entry or a standard install folder, trying msedge.exe before chrome.exe.
 * Otherwise it hands the address to the shell's default handler. FindBrowser returns a path or
 * null, and Main builds its start settings from that. If starting the process throws a
 * Win32Exception, Main shows an informational message instead.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

internal static class OnlineLauncher
{
    private const string Site = "https://valralin.com/";

    [STAThread]
    private static void Main()
    {
        try
        {
            // An installed Edge or Chrome opens the site in app mode;
            // otherwise the user's default browser is used.
            string browserPath = FindBrowser("msedge.exe") ?? FindBrowser("chrome.exe");
            // A direct executable launch with the app argument needs UseShellExecute false, while
            // a bare address needs the shell (true) to resolve the default browser.
            ProcessStartInfo browserStart = browserPath != null
                ? new ProcessStartInfo(browserPath, "--app=" + Site) { UseShellExecute = false }
                : new ProcessStartInfo(Site) { UseShellExecute = true };

            Process.Start(browserStart);
        }
        catch (Win32Exception)
        {
            MessageBox.Show(
                "请打开浏览器访问 " + Site + "\nBrauzerda ushbu manzilni oching.",
                "耐洛特 · Valralin",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
    }

    private static string FindBrowser(string executable)
    {
        string registryPath = "Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" + executable;
        // Per-user registrations are checked before machine-wide ones, so a current-user install
        // wins.
        foreach (RegistryKey root in new[] { Registry.CurrentUser, Registry.LocalMachine })
        {
            using (RegistryKey key = root.OpenSubKey(registryPath))
            {
                // The key's unnamed default value holds the full path, and File.Exists returns
                // false for null, so a missing key or a non-string value falls through.
                string path = key == null ? null : key.GetValue(null) as string;
                if (File.Exists(path)) return path;
            }
        }

        string browserFolder = executable == "msedge.exe"
            ? "Microsoft\\Edge\\Application"
            : "Google\\Chrome\\Application";
        string[] roots =
        {
            Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
            Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
        };

        foreach (string root in roots)
        {
            if (string.IsNullOrEmpty(root)) continue;
            string path = Path.Combine(root, browserFolder, executable);
            if (File.Exists(path)) return path;
        }

        return null;
    }
}
