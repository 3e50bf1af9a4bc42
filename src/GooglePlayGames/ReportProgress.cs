/*
 * Internal callback signature reporting an id's progress as a double, with an Action<bool> for the
 * outcome.
 */
namespace GooglePlayGames
{
    using System;

    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
