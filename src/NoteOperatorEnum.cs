/*
 * Gives the comparison direction for a note, greater or lower.
 */
namespace Common.SharedObject
{
    public enum NoteOperatorEnum { Greater, Lower }
}
