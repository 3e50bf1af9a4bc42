/*
 * Three initialization outcomes, with Success as the zero default value.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
    public enum InitializationStatus
    {
        Success,
        VersionUpdateRequired,
        InternalError
    }
}
