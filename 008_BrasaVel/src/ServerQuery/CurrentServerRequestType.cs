/*
 * Names the server request in progress: friend and social lookups, sub-accounts, player data,
 * messages, display names, events, party actions, event scores and party renaming. None is last,
 * so the default value is GettingFriendDisplayNames, not None.
 */
namespace BrasaVel.ServerQuery
{
    public enum CurrentServerRequestType
    {
        GettingFriendDisplayNames,
        GettingPartyList,
        GettingFriendByFriendCode,
        GettingOwnFriendCode,
        GettingExistingSocialInfo,
        RegisteringSubAccount,
        ResolvingConflict_WithGhostAccount,
        DeletingPlayerData,
        GettingFreindSelvanexUID,
        GettingMessagesFroPixBox,
        SettingDisplayName,
        SendingMessageToOtherUser,
        DeletingSubAccount,
        GettingOwnDisplayName,
        
        GettingFriendsList,

        GettingEvents,
        
        
        CreateParty,
        FindPartyById,
        JoinParty,
        ExitParty,
        GetParty,
        KickPartyUser,
        PromotePartyUser,
        DemotePartyUser,
        
        SubmittingEventScore,
        GettingScoresFromServer,


        ChangePartyName,

        None,
    }
}
