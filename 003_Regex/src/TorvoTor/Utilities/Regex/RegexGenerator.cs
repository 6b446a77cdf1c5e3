/*
 * Merges a list of regular-expression strings into one alternation that factors out their shared
 * leading tokens. OptimizeRegex builds a TrieNode tree in which each level takes one token from a
 * pattern (a bracket class, a group, an escape or a single char, plus any quantifier), up to
 * maxLevels deep, and then walks the tree. BuildRegexOrDuet joins a node's children with OrSymbol.
 * BuildRegex writes a child's key and wraps its children and leaves in OpenBracket and
 * CloseBracket, and BuildPossibleAllocations writes what is left of each leaf after the shared
 * prefix. All writers append to one pooled char buffer through WriteContents and pass the running
 * length along, so each call starts where the previous one ended.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.Utilities.Comparers;

namespace TorvoTor.Utilities.Regex
{
    public static class RegexGenerator
    {
        /// <summary>
        /// Stands in a pattern for an apostrophe of either form, typewriter or typographic.
        /// </summary>
        public const string PlaceholderAccent = "['’]";

        /// <summary>
        /// The pattern wrapped in a non-capturing group, so alternatives in it stay together when it is joined to others.
        /// </summary>
        public static string EnclosePatternInNonCapturingGroup(this string pattern) => "(?:" + pattern + ")";

        /// <summary>
        /// Optimise a sequence of regular expressions to improve runtime performance
        /// </summary>
        /// <param name="input">The regex to optimise</param>
        /// <param name="maxLevels">The maximum number of sub-regular expression to optimise from</param>
        /// <param name="unordered">Set to true if you don't care about matching the longest rule in the input (which uses the first rule possible by default)</param>
        /// <param name="caseSensitive">Sets the comparer to be case sensitive</param>
        /// <returns>An optimised regular expression that makes the same matches as the given expression, but uses fewer CPU cycles</returns>
        public static string OptimizeRegex(this string[] input, int maxLevels = 1, bool unordered = false, bool caseSensitive = false)
        {
            // Inputs that fail IsNotEmpty are dropped here, so they neither reach the trie nor
            // count toward the buffer size.
            var filteredRegexes = input.Filter(t => t.IsNotEmpty()).ToArray();
            // The root keeps the full maxLevels, and each child made below it gets one level
            // fewer; a node at zero stores whole patterns as leaves instead of splitting them
            // further.
            var tldc = new TrieNode(new AlphabeticComparer(caseSensitive), filteredRegexes, caseSensitive, maxLevels);

            // Per pattern, the size adds 3 * maxLevels plus one OrSymbol length to the summed
            // input lengths; for example, three three-char patterns at maxLevels 1 with a one-char
            // OrSymbol give 9 + 3 * 4 = 21.
            var totalLength = (filteredRegexes.Sum((t) => t?.Length ?? 0) +
                               filteredRegexes.Length * (3 * maxLevels +
                                                         BuildTokens.OrSymbol.Length));

            // A size of zero or less, as when no pattern survives the filter, gives an empty
            // string without renting a buffer.
            if (totalLength <= 0) return string.Empty;

            // The array goes back to the pool in the finally block, so it is returned even when a
            // write runs past its end and throws.
            var resultBuffer = ArrayPool<char>.Shared.Rent(totalLength);
            try
            {
                var destinationSpan = resultBuffer.AsSpan();
                // Children are written first, in the comparer's sorted key order; the root itself
                // writes no key or brackets.
                var length = BuildRegexOrDuet(unordered, string.Empty, tldc, ref destinationSpan, 0);
                // Leaves held by the root follow the children's alternation, with a separator only
                // when both are present.
                if (tldc.GetLeaves().Count > 0)
                {
                    if (length > 0)
                    {
                        length = BuildTokens.OrSymbol.AsSpan().WriteContents(length, ref destinationSpan);
                    }

                    // Root leaves have had no prefix consumed, so the slice offset is 0 and they
                    // are written whole; they arise when maxLevels is 0 and no pattern is split.
                    length = BuildPossibleAllocations(unordered, 0, tldc, ref destinationSpan, length);
                }

                if (length > 0)
                {
                    length = BuildTokens.OrSymbol.AsSpan().WriteContents(length, ref destinationSpan);
                }

                // Rent may hand back a longer array than asked for, so only the chars written in
                // this call are turned into the result.
                var slice = destinationSpan.Slice(0, length);
                return slice.ToString();
            }
            finally
            {
                ArrayPool<char>.Shared.Return(resultBuffer);
            }
        }

        /// <summary>
        /// Copies source into target starting at currentLength and returns the new end; target
        /// itself is not moved, and a copy that would run past its end makes Slice throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static int WriteContents<T>(this ReadOnlySpan<T> source, int currentLength, ref Span<T> target)
        {
            source.CopyTo(target.Slice(currentLength, source.Length));
            return currentLength + source.Length;
        }

        private static int BuildRegexOrDuet(bool unordered, string current, TrieNode input,
            ref Span<char> destinationSpan, int currentLength)
        {
            // Counts the children written so far, so OrSymbol goes between children but never
            // after the last one.
            var enumerator = 0;
            foreach (var keyValuePair in input.GetChildren())
            {
                currentLength = BuildRegex(unordered, current, keyValuePair.Key, keyValuePair.Value, ref destinationSpan, currentLength);
                enumerator += 1;

                if (enumerator < input.GetChildren().Count)
                    currentLength = BuildTokens.OrSymbol.AsSpan().WriteContents(currentLength, ref destinationSpan);
            }

            return currentLength;
        }

        private static int BuildRegex(bool unordered, string current, string simpleAssignment,
            TrieNode dynamicallyLoadedBytecode, ref Span<char> destinationSpan, int currentLength)
        {
            // The node's key is written before any bracket, so the brackets group only what may
            // follow this token.
            currentLength = simpleAssignment.AsSpan().WriteContents(currentLength, ref destinationSpan);

            var hasTrieDuets = dynamicallyLoadedBytecode.GetChildKeys().Any();
            var simpleAllocationsCount = dynamicallyLoadedBytecode.GetLeaves().Length();
            // A node with no children and one leaf as long as the path to it means the pattern
            // ends right at this token, so the key alone is enough and no brackets are written;
            // for example, with maxLevels 3 the pattern "dog" ends at its third node, where the
            // path length 2 plus the key length 1 equals the leaf length 3.
            if (!hasTrieDuets && simpleAllocationsCount == 1 && dynamicallyLoadedBytecode.GetLeaves().Peek().Length == current.Length + simpleAssignment.Length)
                return currentLength;


            currentLength = BuildTokens.OpenBracket.AsSpan().WriteContents(currentLength, ref destinationSpan);

            if (hasTrieDuets)
            {
                // The prefix grows by this key, so deeper nodes know how many leading chars their
                // leaves share.
                currentLength = BuildRegexOrDuet(
                    unordered,
                    current + simpleAssignment,
                    dynamicallyLoadedBytecode,
                    ref destinationSpan,
                    currentLength);
            }

            if (simpleAllocationsCount > 0)
            {
                if (hasTrieDuets)
                    currentLength = BuildTokens.OrSymbol.AsSpan().WriteContents(currentLength, ref destinationSpan);

                // Leaves store whole patterns, so the combined length of the prefix and the key
                // tells BuildPossibleAllocations how many leading chars to cut from each.
                currentLength = BuildPossibleAllocations(
                    unordered,
                    current.Length + simpleAssignment.Length,
                    dynamicallyLoadedBytecode,
                    ref destinationSpan,
                    currentLength);
            }

            currentLength = BuildTokens.CloseBracket.AsSpan().WriteContents(currentLength, ref destinationSpan);
            return currentLength;
        }

        private static int BuildPossibleAllocations(bool unordered, int sum,
            TrieNode dynamicallyLoadedBytecode, ref Span<char> destinationSpan, int currentLength)
        {
            // Unless unordered is set, leaves are sorted in descending order under
            // InvariantIgnoreCaseComparer; unordered keeps the queue's insertion order.
            var regexes = unordered ? dynamicallyLoadedBytecode.GetLeaves().ToArray() :
                dynamicallyLoadedBytecode.GetLeaves().OrderByDescending(t => t, new InvariantIgnoreCaseComparer()).ToArray();
            
            // These are comparison copies of each leaf with the OpenCharacterGroup and
            // CloseCharacterGroup tokens removed; the leaves that get written keep those tokens.
            var lowerCasedAssignments = regexes.Select((s) => s.Replace(BuildTokens.OpenCharacterGroup, string.Empty)
                                                                       .Replace(BuildTokens.CloseCharacterGroup, string.Empty)).ToArray(); 

            var regexesCount = regexes.Length;
            for (var i = 0; i < regexesCount; i++)
            {
                var characters = regexes[i];
                var lowerCasedString = lowerCasedAssignments[i];
                // A later leaf whose comparison copy contains the current one is moved into slot
                // i, so a pattern comes out ahead of a shorter pattern it contains; for example,
                // unordered leaves "ab" then "abc" are written as "abc" then "ab", and the longer
                // one is tried first.
                for (var j = i + 1; j < regexesCount; j++)
                {
                    if (!lowerCasedAssignments[j].Contains(lowerCasedString))
                        continue;

                    // Both arrays are swapped in step, and characters and lowerCasedString take
                    // the new slot-i values, so the later j are compared against the leaf just
                    // moved in.
                    regexes[i] = regexes[j];
                    regexes[j] = characters;

                    characters = regexes[i];

                    lowerCasedAssignments[i] = lowerCasedAssignments[j];
                    lowerCasedAssignments[j] = lowerCasedString;

                    lowerCasedString = lowerCasedAssignments[i];
                }


                // Only the part after the shared prefix is written, because the enclosing nodes
                // have already written the prefix.
                currentLength = characters.AsSpan().Slice(sum).WriteContents(currentLength, ref destinationSpan);
                if (i < regexesCount-1)
                    currentLength = BuildTokens.OrSymbol.AsSpan().WriteContents(currentLength, ref destinationSpan);
            }

            return currentLength;
        }

        private sealed class TrieNode
        {
            private readonly IComparer<string> _comparer;
            /// <summary>
            /// The number of levels still allowed below this node; each child gets one fewer, and
            /// at zero the patterns become leaves.
            /// </summary>
            private readonly int _maxLevels;
            private readonly bool _caseSensitive;
            /// <summary>
            /// Children keyed by token text and kept sorted by the shared comparer, which fixes the
            /// order in which alternatives are written.
            /// </summary>
            private readonly SortedDictionary<string, TrieNode> _trieDuets;
            /// <summary>
            /// Whole patterns that ended at this node or reached the level limit, in insertion
            /// order.
            /// </summary>
            private readonly Queue<string> _possibleAllocations;

            internal TrieNode(IComparer<string> comparer, string[] regexTrie, bool caseSensitive = false, int maxLevels = 1)
            {
                _comparer = comparer;
                _trieDuets = new SortedDictionary<string, TrieNode>(comparer);
                _possibleAllocations = new Queue<string>();
                _maxLevels = maxLevels;
                _caseSensitive = caseSensitive;

                foreach (var regex in regexTrie)
                    if (!string.IsNullOrEmpty(regex))
                        ParseRegexString(regex.AsSpan(), 0);
            }

            private TrieNode(IComparer<string> comparer, ReadOnlySpan<char> data, int position, bool caseSensitive, int maxLevels)
            {
                _comparer = comparer;
                _trieDuets = new SortedDictionary<string, TrieNode>(comparer);
                _possibleAllocations = new Queue<string>();
                _maxLevels = maxLevels;
                _caseSensitive = caseSensitive;
                // The new child parses the rest of the pattern that created it at once, starting
                // past the token used as its key.
                ParseRegexString(data, position);
            }

            internal IEnumerable<string> GetChildKeys()
            {
                return GetChildren().Keys;
            }

            internal SortedDictionary<string, TrieNode> GetChildren()
            {
                return _trieDuets;
            }

            internal Queue<string> GetLeaves()
            {
                return _possibleAllocations;
            }

            private void ParseRegexString(ReadOnlySpan<char> regex, int position)
            {
                if (regex == null || regex.Length < 1)
                    return;

                // The whole pattern is stored as the leaf, not just what remains from position
                // onward.
                if (IsAtTerminalPosition(regex, position) || _maxLevels == 0)
                {
                    AddPossibleAllocation(regex);
                    return;
                }

                // The key lookup goes through the SortedDictionary's comparer, so two patterns
                // share a child when their tokens compare equal under it.
                var charAssignment = GetCharassignment(regex, position).ToString();
                var prefixDuet = GetChild(charAssignment);
                if (prefixDuet != null)
                {
                    prefixDuet.ParseRegexString(regex, position + charAssignment.Length);
                }
                else
                {
                    // No child exists yet for this token, so one is made with one fewer level, and
                    // it parses the rest of the pattern itself.
                    AddToPrefix(charAssignment, new TrieNode(_comparer, regex, position + charAssignment.Length, _caseSensitive, _maxLevels - 1));
                }
            }

            private void AddPossibleAllocation(ReadOnlySpan<char> leaf)
            {
                if (leaf == default || leaf.IsEmpty)
                    return;

                var leafString = leaf.ToString();
                // Queue.Contains is a linear scan, and it keeps a pattern that is added twice from
                // being stored twice.
                if (!_possibleAllocations.Contains(leafString))
                    _possibleAllocations.Enqueue(leafString);
            }

            private void AddToPrefix(string prefix, TrieNode suffix)
            {
                // Add throws on a duplicate key, but this is reached only after GetChild has found
                // no child for the key.
                _trieDuets.Add(prefix, suffix);
            }

            private static bool IsAtTerminalPosition(ReadOnlySpan<char> regex, int position)
            {
                return position >= regex.Length;
            }

            public TrieNode GetChild(string key)
            {
                return _trieDuets.ContainsKey(key) ? _trieDuets[key] : null;
            }

            private ReadOnlySpan<char> GetCharassignment(ReadOnlySpan<char> regex, int position)
            {
                int length;
                // A bracket class or group runs to the matching closer found by IndexOfMatching,
                // or has length 0 when none is found; for example, at "[ab]c" the closer sits at
                // index 3 of the slice, which gives a four-char token.
                if (regex[position] == '[')
                {
                    var closingIndex = regex.Slice(position).IndexOfMatching('[', ']');
                    length = closingIndex < 0 ? 0 : closingIndex + 1;
                }
                else if (regex[position] == '(')
                {
                    var closingIndex = regex.Slice(position).IndexOfMatching('(', ')');
                    length = closingIndex < 0 ? 0 : closingIndex + 1;
                }
                else if (regex[position] == '\\')
                {
                    length = regex[position + 1] == 'u' ? 6 : 2;
                }
                else
                {
                    length = 1;
                }

                // A non-negative result from StartsWithRegexQuantifier extends the token by that
                // value plus one, so a quantifier stays with the token it applies to; the start is
                // clamped so that a token at the very end checks an empty span.
                var quantifierLength = regex.Slice(Math.Min(position + length, regex.Length)).StartsWithRegexQuantifier();
                var totalLength = quantifierLength < 0 ? length : length + quantifierLength + 1;
                // The total is clamped so the slice never runs past the end of the pattern.
                if (totalLength + position > regex.Length)
                    totalLength = regex.Length - position;

                var slice = regex.Slice(position, totalLength);
                if (_caseSensitive)
                    return slice;
                
                return slice.ToUpperInvariantIgnoreEscapedChars();
            }


        }
    }
}
