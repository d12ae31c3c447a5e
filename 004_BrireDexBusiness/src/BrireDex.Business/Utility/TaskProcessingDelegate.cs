/*
 * Delegate taking untyped data and returning a bool; callers cast the object themselves.
 */
namespace BrireDex.Business.Utility
{
    public delegate bool TaskProcessingDelegate(object data);
}
