/*
 * Internal enum with a single member, so its default value is UserIsInPartyOrClan.
 */
using BrasaVel.Server;
namespace BrasaVel
{
    enum RemoveUserError
    {
		UserIsInPartyOrClan,
    }
}
