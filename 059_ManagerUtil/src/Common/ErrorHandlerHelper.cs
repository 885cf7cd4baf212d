/*
 * The constructor does all the work: it keeps only the reasons that are Errors and passes each to
 * AppendError at level zero, which then recurses through that error's causes.
 */
using System.Collections.Generic;
using System.Text;
using Ion.Tools.Results;

namespace Common
{
    /// <summary>
    /// Collects the messages of a result's errors, nested causes indented below their error, one per line.
    /// </summary>
    public class ErrorHandlerHelper
    {
        public StringBuilder ErrorBuilder { get; } = new StringBuilder();

        public ErrorHandlerHelper(IEnumerable<Reason> reasons)
        {
            foreach (Reason reason in reasons)
            {
                if (reason is Error error)
                {
                    AppendError(error, 0);
                }
            }
        }

        private void AppendError(Error error, int level)
        {
            // An error with an empty message writes no line, but its causes still follow at their
            // deeper level; error "A" with cause "B" gives "A", then "  B".
            if (!string.IsNullOrEmpty(error.Message))
            {
                ErrorBuilder.Append(' ', level * 2).AppendLine(error.Message);
            }

            foreach (Error cause in error.Reasons)
            {
                AppendError(cause, level + 1);
            }
        }
    }
}
