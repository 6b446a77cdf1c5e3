/*
 * Declares a callback delegate that takes one untyped argument and returns nothing.
 */
namespace PerfectIt.Utilities
{
    public delegate void AsyncHandler(object param);
}
