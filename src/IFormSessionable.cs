/*
 * Contract for a conversational session. It checks whether to open or close, opens and closes,
 * supplies texts for the beginning, middle and conclusion, and exposes Perform for callers to run
 * it.
 */
namespace Common.SharedObject
{
    public interface IFormSessionable
    {
        void OpenSession();
        void CloseSession();
        bool SessionIsOpen();
        bool ToOpenSession();
        bool IsInitializeSession();
        string GetBeginMessageSession();
        string GetMediumMessageSession();
        bool IsMediumMessageSession();
        string GetConclusionMessageSession();
        bool ToCloseSession();
        void Perform();
    }
}
