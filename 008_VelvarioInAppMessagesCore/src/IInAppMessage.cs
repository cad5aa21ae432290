/*
 * Declares the callback the scheduler runs when a message comes due.
 */
namespace Velvario.InAppMessages.Core
{
    public interface IInAppMessage
    {
        void Execute();
    }
}
