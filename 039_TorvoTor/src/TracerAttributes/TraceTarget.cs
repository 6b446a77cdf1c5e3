/*
 * Names four access levels, from public to private, as trace targets.
 */
namespace TracerAttributes
{
    public enum TraceTarget { Public, Internal, Protected, Private }
}
