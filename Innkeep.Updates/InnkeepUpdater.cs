/*
 * Checks an update source for a newer release, asks the user with a Yes/No dialog, and on
 * acceptance downloads that release and applies it with a restart.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Velopack;


namespace Innkeep.Updates
{
    public static class InnkeepUpdater
    {
        /// <summary>
        /// Returns early, changing nothing, when the source reports no newer release or the user
        /// declines.
        /// </summary>
        public static async Task CheckForUpdates(string uri)
        {
            var mgr = new UpdateManager(uri);

            // get update information from server
            var newVersion = await mgr.CheckForUpdatesAsync();

            if (newVersion == null)
                return; // no update available

            // The dialog names the version that will be downloaded and applied.
            var messageBoxResult = MessageBox.Show($"There is an update available. Do you want to install the latest version? ({newVersion.TargetFullRelease.Version})", "Update Available", MessageBoxButton.YesNo);

            // Any result other than No goes on to download, then apply and restart.
            if (messageBoxResult == MessageBoxResult.No)
                return;

            // download new version
            await mgr.DownloadUpdatesAsync(newVersion);

            // install new version and restart app
            mgr.ApplyUpdatesAndRestart(newVersion);
        }

    }
}
