/*
 * Lists the kinds of element a session covers, with movies as the only value.
 */
namespace Common.SharedObject
{
    public enum ElementSessionType { Movie }
}
