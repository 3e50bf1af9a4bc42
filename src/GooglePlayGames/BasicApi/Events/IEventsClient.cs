/*
 * Contract for fetching all events or one event by id from a chosen DataSource, each answered
 * through a callback carrying a ResponseStatus, and for incrementing an event by unsigned steps.
 */
namespace GooglePlayGames.BasicApi.Events
{
    using GooglePlayGames.BasicApi;
    using System;
    using System.Collections.Generic;

    public interface IEventsClient
    {
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
