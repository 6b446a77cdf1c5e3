/*
 * An immutable signed character offset: ToLeft(3) holds -3 and ToRight(3) holds 3. A negative
 * argument flips the direction, so ToLeft(-2) holds 2.
 */
using System.ComponentModel;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using static PerfectId.Logging.Attributes;

namespace PerfectIt.PowerPoint.Vsto.DataTypes
{
    [ImmutableObject(true)]
    public class MoveCharacters: Record<MoveCharacters>
    {
        public int Value { get; private set; }

        private MoveCharacters(int value) => Value = value;

        [AutoTrace(LogOperatorResults.Always)]
        public static MoveCharacters ToLeft(int characters) => new(-characters);

        [AutoTrace(LogOperatorResults.Always)]
        public static MoveCharacters ToRight(int characters) => new(characters);
    }
}
