/*
 * Lists four processing stages of a message; None is 0 and the default.
 */
namespace BrireDex.Business.Partners.Pvs
{
    internal enum MessageProcessState
    {
        None,
        SubmissionRequest,
        SubmissionPoll,
        DeleteRequest
    }
}
