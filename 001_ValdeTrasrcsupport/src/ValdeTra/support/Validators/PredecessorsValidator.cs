using System.Linq;
using System.Text.RegularExpressions;
using TalvaDor;
using ValdeTra.Mpp;

namespace ValdeTra.support.Validators
{
    /// <summary>
    /// Checks a typed list of links such as "2,3SS+1d" for a task: every item a task ID with an
    /// optional link type and lag, the ID that of a task of the file other than the task itself,
    /// its summary tasks and its subtasks, and the lag a valid duration.
    /// </summary>
    public class PredecessorsValidator
    {
        private readonly MPPFile file;

        public PredecessorsValidator(MPPFile file, Task task)
        {
            this.file = file;
        }

        public MPPPredecessorExceptionType GetPredecessorsExceptionsIfExists(Task task, string text)
        {
            foreach (string item in (text ?? string.Empty).Split(',').Where(i => i.Trim().Length > 0))
            {
                Match m = Task.predecessorPattern.Match(item);
                Task other = m.Success ? file.GetTaskById(int.Parse(m.Groups[1].Value)) : null;
                if (other == null || other.ID == 0 || IsSelfOrAncestor(other, task) || IsSelfOrAncestor(task, other) || (m.Groups[3].Success && !IsLagValid(m.Groups[3].Value)))
                {
                    return MPPPredecessorExceptionType.ABORT;
                }
            }
            return MPPPredecessorExceptionType.NO_ERROR;
        }

        private static bool IsSelfOrAncestor(Task candidate, Task task)
        {
            for (Task t = task; t != null; t = t.ParentTask)
            {
                if (t == candidate)
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsLagValid(string lag)
        {
            try
            {
                new HLagUpAndDown.LagValidator(new DurationValidator(file)).GetValidatedUserInput(lag.TrimStart('+'));
                return true;
            }
            catch (System.FormatException)
            {
                return false;
            }
        }
    }
}
