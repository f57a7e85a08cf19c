/*
 * What a deletion request targets; CloudSave is 0, the default.
 */
namespace BrasaVel.ServerQuery.DeletionRequests
{
    public enum TypeOfDeletion
    {
        CloudSave,
        SubAccount,
    }
}
