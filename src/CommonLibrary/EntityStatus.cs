/*
 * Lists the change states an entity can be in, with None first.
 */
using System.Web;

namespace CommonLibrary
{
    public enum EntityStatus
    {
        None,
        New,
        Updated,
        Deleted,
    }
}
