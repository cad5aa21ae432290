/*
 * Declares an empty internal receiver type that has no members.
 */
namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class CopyCommandReceiver
    {
    }
}
