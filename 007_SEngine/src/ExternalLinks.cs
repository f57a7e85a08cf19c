/*
 * Lists the outside destinations a link can open, with None meaning no link.
 */
namespace SEngine
{
    public enum ExternalLinks
    {
        None,
        TheLastVikings,
        Campaign,
        TinyDiceDungeon,
        GameCenter,
        UserReviewLink,
        OPEN_STORE_PAGE,
        OPEN_VIKING_GAME_PAGE,
        OPEN_CAMPAIGN_CLICKER_GAME_PAGE,
        OPEN_FISHING_GAME_PAGE,
    }
}
