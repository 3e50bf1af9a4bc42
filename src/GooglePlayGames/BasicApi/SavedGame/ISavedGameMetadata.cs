/*
 * Read-only, getter-only properties describing one saved game, with its times typed as DateTime
 * and TimeSpan.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    using System;

    public interface ISavedGameMetadata
    {
        string CoverImageURL { get; }

        string Description { get; }

        string Filename { get; }

        bool IsOpen { get; }

        DateTime LastModifiedTimestamp { get; }

        TimeSpan TotalTimePlayed { get; }
    }
}
