/*
 * Milestone-claim result codes: 0 to 4 match QuestAcceptStatus, and 5 and 6 cover an
 * already-claimed or failed claim.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    public enum QuestClaimMilestoneStatus
    {
        Success = 0,
        BadInput = 1,
        InternalError = 2,
        NotAuthorized = 3,
        Timeout = 4,
        MilestoneAlreadyClaimed = 5,
        MilestoneClaimFailed = 6
    }
}
