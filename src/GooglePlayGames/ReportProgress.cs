using System;

namespace GooglePlayGames
{

    /// <summary>
    /// Progress report callbacks are made on a background thread and should not call any Unity methods (other than
    /// logging.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
