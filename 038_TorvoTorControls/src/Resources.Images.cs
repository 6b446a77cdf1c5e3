/*
 * Adds bitmap getters to Resources, one per key. Each getter passes its own name as the key, with
 * the class's resourceCulture value, to ResourceManager.GetObject and casts the result to Bitmap.
 * Nothing is cached here, so every read repeats the lookup. Keys form families: a stem, sometimes
 * a letter, and one of the numbers 88, 113, 138, 163 and 188, with some families adding a d or D
 * twin for each number. The getters never choose between numbers or twins; the caller names the
 * exact member it wants.
 */
namespace TorvoTor.Controls {
    /// <summary>
    ///   The images DpiImages reads that the generated part of Resources does not list. They are
    ///   missing from the tree, so the placeholder resource manager gives blank bitmaps for them.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        /// Properties run in ordinal order of their keys, so within a family 113, 138, 163 and 188
        /// come before 88. The order has no effect on lookups. The combo family has one member per
        /// number and no twins.
        /// </summary>
        internal static System.Drawing.Bitmap combo113 {
            get {
                // The literal must equal the key in the resource set exactly. It is not checked at
                // build time, so renaming the property without changing the literal still
                // compiles.
                object obj = ResourceManager.GetObject("combo113", resourceCulture);
                // The cast only checks the object's type and hands back the same object; it does
                // not convert the image.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap combo138 {
            get {
                object obj = ResourceManager.GetObject("combo138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap combo163 {
            get {
                object obj = ResourceManager.GetObject("combo163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap combo188 {
            get {
                object obj = ResourceManager.GetObject("combo188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sorts last in its family because, in ordinal order, the 8 after the stem follows the 1
        /// of the other numbers.
        /// </summary>
        internal static System.Drawing.Bitmap combo88 {
            get {
                object obj = ResourceManager.GetObject("combo88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Five members, one per number. When a key is absent from the resources, GetObject returns
        /// null and the cast passes the null on, so the caller gets null rather than an exception.
        /// </summary>
        internal static System.Drawing.Bitmap dropdown113 {
            get {
                object obj = ResourceManager.GetObject("dropdown113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap dropdown138 {
            get {
                object obj = ResourceManager.GetObject("dropdown138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap dropdown163 {
            get {
                object obj = ResourceManager.GetObject("dropdown163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap dropdown188 {
            get {
                object obj = ResourceManager.GetObject("dropdown188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap dropdown88 {
            get {
                object obj = ResourceManager.GetObject("dropdown88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Five members, one per number. If a resource stored under one of these keys is not a
        /// Bitmap, for example an Icon, the cast throws InvalidCastException when the property is
        /// read.
        /// </summary>
        internal static System.Drawing.Bitmap expander113 {
            get {
                object obj = ResourceManager.GetObject("expander113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap expander138 {
            get {
                object obj = ResourceManager.GetObject("expander138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap expander163 {
            get {
                object obj = ResourceManager.GetObject("expander163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap expander188 {
            get {
                object obj = ResourceManager.GetObject("expander188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap expander88 {
            get {
                object obj = ResourceManager.GetObject("expander88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Ten members: each number has a plain key and a twin ending in lower-case d. Lookups are
        /// case-sensitive unless ResourceManager.IgnoreCase is set, so nxgDown113d and nxgDown113D
        /// would be separate keys.
        /// </summary>
        internal static System.Drawing.Bitmap nxgDown113 {
            get {
                object obj = ResourceManager.GetObject("nxgDown113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nxgDown113d {
            get {
                object obj = ResourceManager.GetObject("nxgDown113d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nxgDown138 {
            get {
                object obj = ResourceManager.GetObject("nxgDown138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nxgDown138d {
            get {
                object obj = ResourceManager.GetObject("nxgDown138d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nxgDown163 {
            get {
                object obj = ResourceManager.GetObject("nxgDown163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nxgDown163d {
            get {
                object obj = ResourceManager.GetObject("nxgDown163d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nxgDown188 {
            get {
                object obj = ResourceManager.GetObject("nxgDown188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nxgDown188d {
            get {
                object obj = ResourceManager.GetObject("nxgDown188d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nxgDown88 {
            get {
                object obj = ResourceManager.GetObject("nxgDown88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nxgDown88d {
            get {
                object obj = ResourceManager.GetObject("nxgDown88d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Ten members with lower-case d twins, in the same pattern as nxgDown. The rbc, rbu,
        /// repeat and rerun families use upper-case D instead, so a getter copied between families
        /// needs its suffix case changed as well.
        /// </summary>
        internal static System.Drawing.Bitmap question113 {
            get {
                object obj = ResourceManager.GetObject("question113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap question113d {
            get {
                object obj = ResourceManager.GetObject("question113d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap question138 {
            get {
                object obj = ResourceManager.GetObject("question138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap question138d {
            get {
                object obj = ResourceManager.GetObject("question138d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap question163 {
            get {
                object obj = ResourceManager.GetObject("question163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap question163d {
            get {
                object obj = ResourceManager.GetObject("question163d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap question188 {
            get {
                object obj = ResourceManager.GetObject("question188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap question188d {
            get {
                object obj = ResourceManager.GetObject("question188d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap question88 {
            get {
                object obj = ResourceManager.GetObject("question88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap question88d {
            get {
                object obj = ResourceManager.GetObject("question88d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Ten members: each number plus a twin with upper-case D after the number. With a null
        /// resourceCulture the lookup uses the thread's current UI culture, so a culture-specific
        /// resource set can supply its own bitmap for a key and otherwise falls back to the neutral
        /// one.
        /// </summary>
        internal static System.Drawing.Bitmap rbc113 {
            get {
                object obj = ResourceManager.GetObject("rbc113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The D twin sits right after its plain key, because rbc113 is a prefix of rbc113D and
        /// sorts first.
        /// </summary>
        internal static System.Drawing.Bitmap rbc113D {
            get {
                object obj = ResourceManager.GetObject("rbc113D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbc138 {
            get {
                object obj = ResourceManager.GetObject("rbc138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbc138D {
            get {
                object obj = ResourceManager.GetObject("rbc138D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbc163 {
            get {
                object obj = ResourceManager.GetObject("rbc163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbc163D {
            get {
                object obj = ResourceManager.GetObject("rbc163D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbc188 {
            get {
                object obj = ResourceManager.GetObject("rbc188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbc188D {
            get {
                object obj = ResourceManager.GetObject("rbc188D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbc88 {
            get {
                object obj = ResourceManager.GetObject("rbc88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbc88D {
            get {
                object obj = ResourceManager.GetObject("rbc88D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Same ten-member layout as rbc, differing only in the stem. Because every getter
        /// hard-codes its key, a getter here that read an rbc key would still compile and run and
        /// would return the rbc bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rbu113 {
            get {
                object obj = ResourceManager.GetObject("rbu113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbu113D {
            get {
                object obj = ResourceManager.GetObject("rbu113D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbu138 {
            get {
                object obj = ResourceManager.GetObject("rbu138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbu138D {
            get {
                object obj = ResourceManager.GetObject("rbu138D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbu163 {
            get {
                object obj = ResourceManager.GetObject("rbu163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbu163D {
            get {
                object obj = ResourceManager.GetObject("rbu163D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbu188 {
            get {
                object obj = ResourceManager.GetObject("rbu188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbu188D {
            get {
                object obj = ResourceManager.GetObject("rbu188D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbu88 {
            get {
                object obj = ResourceManager.GetObject("rbu88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rbu88D {
            get {
                object obj = ResourceManager.GetObject("rbu88D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Ten members, each number with an upper-case D twin. Nothing in these getters keeps the
        /// result, so code that reads the same member repeatedly does the lookup each time.
        /// </summary>
        internal static System.Drawing.Bitmap repeat113 {
            get {
                object obj = ResourceManager.GetObject("repeat113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap repeat113D {
            get {
                object obj = ResourceManager.GetObject("repeat113D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap repeat138 {
            get {
                object obj = ResourceManager.GetObject("repeat138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap repeat138D {
            get {
                object obj = ResourceManager.GetObject("repeat138D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap repeat163 {
            get {
                object obj = ResourceManager.GetObject("repeat163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap repeat163D {
            get {
                object obj = ResourceManager.GetObject("repeat163D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap repeat188 {
            get {
                object obj = ResourceManager.GetObject("repeat188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap repeat188D {
            get {
                object obj = ResourceManager.GetObject("repeat188D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap repeat88 {
            get {
                object obj = ResourceManager.GetObject("repeat88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap repeat88D {
            get {
                object obj = ResourceManager.GetObject("repeat88D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Ten members in the rbc pattern. A single missing key gives null, but if no usable
        /// resource set can be found at all, GetObject throws MissingManifestResourceException
        /// instead.
        /// </summary>
        internal static System.Drawing.Bitmap rerun113 {
            get {
                object obj = ResourceManager.GetObject("rerun113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rerun113D {
            get {
                object obj = ResourceManager.GetObject("rerun113D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rerun138 {
            get {
                object obj = ResourceManager.GetObject("rerun138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rerun138D {
            get {
                object obj = ResourceManager.GetObject("rerun138D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rerun163 {
            get {
                object obj = ResourceManager.GetObject("rerun163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rerun163D {
            get {
                object obj = ResourceManager.GetObject("rerun163D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rerun188 {
            get {
                object obj = ResourceManager.GetObject("rerun188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rerun188D {
            get {
                object obj = ResourceManager.GetObject("rerun188D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rerun88 {
            get {
                object obj = ResourceManager.GetObject("rerun88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rerun88D {
            get {
                object obj = ResourceManager.GetObject("rerun88D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Five plain members, one per number. The slc variants are separate stems, slcD and slcH,
        /// with the letter before the number rather than after it as in rbc113D.
        /// </summary>
        internal static System.Drawing.Bitmap slc113 {
            get {
                object obj = ResourceManager.GetObject("slc113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slc138 {
            get {
                object obj = ResourceManager.GetObject("slc138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slc163 {
            get {
                object obj = ResourceManager.GetObject("slc163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slc188 {
            get {
                object obj = ResourceManager.GetObject("slc188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slc88 {
            get {
                object obj = ResourceManager.GetObject("slc88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Five members keyed slcD followed by the number. The letter comes before the number here,
        /// while the rbc family puts it after, and the two orders give different keys.
        /// </summary>
        internal static System.Drawing.Bitmap slcD113 {
            get {
                object obj = ResourceManager.GetObject("slcD113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slcD138 {
            get {
                object obj = ResourceManager.GetObject("slcD138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slcD163 {
            get {
                object obj = ResourceManager.GetObject("slcD163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slcD188 {
            get {
                object obj = ResourceManager.GetObject("slcD188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slcD88 {
            get {
                object obj = ResourceManager.GetObject("slcD88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Five members keyed slcH followed by the number, the third slc stem; all three stems hold
        /// the same five numbers, so each number exists in all three forms.
        /// </summary>
        internal static System.Drawing.Bitmap slcH113 {
            get {
                object obj = ResourceManager.GetObject("slcH113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slcH138 {
            get {
                object obj = ResourceManager.GetObject("slcH138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slcH163 {
            get {
                object obj = ResourceManager.GetObject("slcH163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slcH188 {
            get {
                object obj = ResourceManager.GetObject("slcH188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slcH88 {
            get {
                object obj = ResourceManager.GetObject("slcH88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The four triangle families form a grid of Hide or Show with H or N between the stem and
        /// the number. Each has the five numbers, twenty members in all, with no d or D twins.
        /// </summary>
        internal static System.Drawing.Bitmap triangleHideH113 {
            get {
                object obj = ResourceManager.GetObject("triangleHideH113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleHideH138 {
            get {
                object obj = ResourceManager.GetObject("triangleHideH138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleHideH163 {
            get {
                object obj = ResourceManager.GetObject("triangleHideH163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleHideH188 {
            get {
                object obj = ResourceManager.GetObject("triangleHideH188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleHideH88 {
            get {
                object obj = ResourceManager.GetObject("triangleHideH88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Five members, the N counterpart of triangleHideH. The two keys for a number differ in
        /// one character, so a slip between them still finds a bitmap, only the wrong one.
        /// </summary>
        internal static System.Drawing.Bitmap triangleHideN113 {
            get {
                object obj = ResourceManager.GetObject("triangleHideN113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleHideN138 {
            get {
                object obj = ResourceManager.GetObject("triangleHideN138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleHideN163 {
            get {
                object obj = ResourceManager.GetObject("triangleHideN163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleHideN188 {
            get {
                object obj = ResourceManager.GetObject("triangleHideN188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleHideN88 {
            get {
                object obj = ResourceManager.GetObject("triangleHideN88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Five members, the Show counterpart of triangleHideH, with the same letter and numbers.
        /// </summary>
        internal static System.Drawing.Bitmap triangleShowH113 {
            get {
                object obj = ResourceManager.GetObject("triangleShowH113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleShowH138 {
            get {
                object obj = ResourceManager.GetObject("triangleShowH138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleShowH163 {
            get {
                object obj = ResourceManager.GetObject("triangleShowH163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleShowH188 {
            get {
                object obj = ResourceManager.GetObject("triangleShowH188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleShowH88 {
            get {
                object obj = ResourceManager.GetObject("triangleShowH88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Five members completing the triangle grid; triangleShowN88 comes last because of the
        /// ordinal rule that puts 88 after 188.
        /// </summary>
        internal static System.Drawing.Bitmap triangleShowN113 {
            get {
                object obj = ResourceManager.GetObject("triangleShowN113", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleShowN138 {
            get {
                object obj = ResourceManager.GetObject("triangleShowN138", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleShowN163 {
            get {
                object obj = ResourceManager.GetObject("triangleShowN163", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleShowN188 {
            get {
                object obj = ResourceManager.GetObject("triangleShowN188", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap triangleShowN88 {
            get {
                object obj = ResourceManager.GetObject("triangleShowN88", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
