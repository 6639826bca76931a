/*
 * Contract for a feed-parsed model that reports whether its values are valid.
 */
namespace Common.SharedObject
{
    public interface IRssParserModel
    {
        bool IsValidated();
    }
}
