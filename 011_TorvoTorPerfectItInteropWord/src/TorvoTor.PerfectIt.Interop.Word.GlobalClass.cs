/*
 * Exposes a fixed set of typed members over an object held only as object, forwarding each call by
 * member name through Type.InvokeMember on that object's runtime type. The one piece of state is
 * the field set by the constructor, and every forwarding member reads it again on each call, so
 * nothing is cached and this class imposes no call order. Methods box their arguments into an
 * object array in declared order and use BindingFlags.InvokeMethod, while properties use
 * GetProperty or SetProperty. Results are unboxed to float, int or bool, cast to string or a
 * Microsoft.Office.Core or Microsoft.Vbe.Interop type, returned raw, or passed to the constructor
 * of another wrapper class, and a null result stays null. A TargetInvocationException from the
 * call is replaced by its inner exception, so callers see the target's own error.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Every read of a wrapper-typed property, and every call to NewWindow or
    /// GetSpellingSuggestions, makes a new InvokeMember call and builds a new wrapper instance. Two
    /// reads of the same property therefore give two distinct wrapper objects even when the target
    /// returns the same underlying object, so callers that need one should read once and keep the
    /// result.
    /// </summary>
    public class GlobalClass
    {
        /// <summary>
        /// The target of every forwarded call. Each member calls GetType() on this field at the
        /// moment it runs, so if code elsewhere in the assembly reassigns the field, later calls go
        /// to the new object and its runtime type. It is internal rather than private, which lets
        /// other types in the assembly reach it without going through VSTOObject.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the argument as given and does not check it. A null here is not detected until
        /// the first forwarding member runs, when value.GetType() throws NullReferenceException.
        /// Callers must therefore pass the live target object.
        /// </summary>
        public GlobalClass(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the stored object itself, not a wrapper, so code using it calls the target
        /// directly and does not get the inner-exception unwrapping the other members do. It is the
        /// one member besides the constructor that does not call GetType() or InvokeMember. Because
        /// it is marked Obsolete, every use draws an obsolete warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        #region Methods

        /// <summary>
        /// The target does all of the work: the float is boxed into a one-element array,
        /// InvokeMember calls the target's CentimetersToPoints with that array, and the boxed
        /// result is unboxed to float. For example, a call with 2.5f sends an array holding one
        /// boxed 2.5f and returns whatever float comes back. No arithmetic happens in this class.
        /// The other single-float conversions below follow this same shape and differ only in the
        /// member name they pass.
        /// </summary>
        public float CentimetersToPoints([In(), MarshalAs(UnmanagedType.Struct)] Single Centimeters)
        {
            // The position of an element in this array is the position the target receives it in.
            // InvokeMember finds the member by name and then passes the elements in array order.
            object[] paramArray = new object[1];
            paramArray[0] = Centimeters;
            try
            {
                // The (Single) cast is an unbox, so it succeeds only when the boxed result is
                // exactly a float. A boxed double or int raises InvalidCastException, and a null
                // raises NullReferenceException, because value-type results get no null check.
                // Neither exception is a TargetInvocationException, so both leave the catch below
                // untouched.
                return ((Single)(value.GetType().InvokeMember("CentimetersToPoints", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                // InvokeMember wraps any exception thrown by the invoked member in
                // TargetInvocationException. Rethrowing InnerException lets callers catch the
                // target's own exception type rather than the reflection wrapper. Exceptions
                // raised by InvokeMember itself, such as a failed member lookup, are not of this
                // type and propagate as they are.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Same layout as CentimetersToPoints: Millimeters is boxed in slot 0 and the float result
        /// is unboxed.
        /// </summary>
        public float MillimetersToPoints([In(), MarshalAs(UnmanagedType.Struct)] Single Millimeters)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Millimeters;
            try
            {
                return ((Single)(value.GetType().InvokeMember("MillimetersToPoints", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Picas go into slot 0 under the member name PicasToPoints. The result must come back as a
        /// boxed float for the unbox to succeed.
        /// </summary>
        public float PicasToPoints([In(), MarshalAs(UnmanagedType.Struct)] Single Picas)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Picas;
            try
            {
                return ((Single)(value.GetType().InvokeMember("PicasToPoints", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// One float goes into slot 0 under the member name LinesToPoints. The unit relationship is
        /// left entirely to the target.
        /// </summary>
        public float LinesToPoints([In(), MarshalAs(UnmanagedType.Struct)] Single Lines)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Lines;
            try
            {
                return ((Single)(value.GetType().InvokeMember("LinesToPoints", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// From here through PointsToLines the direction is reversed: a value in points goes into
        /// slot 0 and the target's float result comes back. Any conversion factor exists only on
        /// the target side, so a different result means a different target, not a change to this
        /// method.
        /// </summary>
        public float PointsToInches([In(), MarshalAs(UnmanagedType.Struct)] Single Points)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Points;
            try
            {
                return ((Single)(value.GetType().InvokeMember("PointsToInches", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Points in slot 0, member name PointsToCentimeters, float unboxed on return.
        /// </summary>
        public float PointsToCentimeters([In(), MarshalAs(UnmanagedType.Struct)] Single Points)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Points;
            try
            {
                return ((Single)(value.GetType().InvokeMember("PointsToCentimeters", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Same one-slot layout as PointsToCentimeters, using the member name PointsToMillimeters.
        /// </summary>
        public float PointsToMillimeters([In(), MarshalAs(UnmanagedType.Struct)] Single Points)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Points;
            try
            {
                return ((Single)(value.GetType().InvokeMember("PointsToMillimeters", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Same one-slot layout, using the member name PointsToPicas.
        /// </summary>
        public float PointsToPicas([In(), MarshalAs(UnmanagedType.Struct)] Single Points)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Points;
            try
            {
                return ((Single)(value.GetType().InvokeMember("PointsToPicas", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Last of the one-argument reverse conversions. It sends Points under the member name
        /// PointsToLines.
        /// </summary>
        public float PointsToLines([In(), MarshalAs(UnmanagedType.Struct)] Single Points)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Points;
            try
            {
                return ((Single)(value.GetType().InvokeMember("PointsToLines", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sends two slots: the float in slot 0 and fVertical in slot 1. fVertical is typed object
        /// and marked optional, so whatever the caller passes, including a missing-argument marker,
        /// is forwarded unchanged. Slot 1 is always present even when the caller has nothing to
        /// say, which keeps the two arguments in fixed positions.
        /// </summary>
        public float PointsToPixels([In(), MarshalAs(UnmanagedType.Struct)] Single Points, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object fVertical)
        {
            object[] paramArray = new object[2];
            paramArray[0] = Points;
            paramArray[1] = fVertical;
            try
            {
                return ((Single)(value.GetType().InvokeMember("PointsToPixels", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The counterpart of PointsToPixels, with the same two-slot layout: Pixels in slot 0 and
        /// fVertical untouched in slot 1. The result is unboxed as float.
        /// </summary>
        public float PixelsToPoints([In(), MarshalAs(UnmanagedType.Struct)] Single Pixels, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object fVertical)
        {
            object[] paramArray = new object[2];
            paramArray[0] = Pixels;
            paramArray[1] = fVertical;
            try
            {
                return ((Single)(value.GetType().InvokeMember("PixelsToPoints", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Times is the only argument and is optional, so slot 0 carries exactly what the caller
        /// supplied. The result is unboxed to bool, so the target has to return a boxed Boolean for
        /// this to succeed.
        /// </summary>
        public bool Repeat([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object Times)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Times;
            try
            {
                return ((bool)(value.GetType().InvokeMember("Repeat", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sends Channel as a boxed int in slot 0 and Command in slot 1. The return value of
        /// InvokeMember is discarded, so nothing the target returns reaches the caller. Only an
        /// exception signals failure.
        /// </summary>
        public void DDEExecute([In(), MarshalAs(UnmanagedType.Struct)] int Channel, [In(), MarshalAs(UnmanagedType.Struct)] string Command)
        {
            object[] paramArray = new object[2];
            paramArray[0] = Channel;
            paramArray[1] = Command;
            try
            {
                value.GetType().InvokeMember("DDEExecute", BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sends App and Topic and unboxes the result to int. That int has the same type as the
        /// Channel parameter of DDEExecute, DDEPoke, DDERequest and DDETerminate. This class stores
        /// no channel, so the caller has to keep the returned number and pass it back on each later
        /// call.
        /// </summary>
        public int DDEInitiate([In(), MarshalAs(UnmanagedType.Struct)] string App, [In(), MarshalAs(UnmanagedType.Struct)] string Topic)
        {
            object[] paramArray = new object[2];
            paramArray[0] = App;
            paramArray[1] = Topic;
            try
            {
                return ((int)(value.GetType().InvokeMember("DDEInitiate", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Three slots in the order Channel, Item, Data. Item and Data are both strings, so
        /// swapping them would still compile. Their order in this array is the only thing that
        /// tells the target which is which.
        /// </summary>
        public void DDEPoke([In(), MarshalAs(UnmanagedType.Struct)] int Channel, [In(), MarshalAs(UnmanagedType.Struct)] string Item, [In(), MarshalAs(UnmanagedType.Struct)] string Data)
        {
            object[] paramArray = new object[3];
            paramArray[0] = Channel;
            paramArray[1] = Item;
            paramArray[2] = Data;
            try
            {
                value.GetType().InvokeMember("DDEPoke", BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Channel and Item go into slots 0 and 1, and the result is returned as a string.
        /// </summary>
        public string DDERequest([In(), MarshalAs(UnmanagedType.Struct)] int Channel, [In(), MarshalAs(UnmanagedType.Struct)] string Item)
        {
            object[] paramArray = new object[2];
            paramArray[0] = Channel;
            paramArray[1] = Item;
            try
            {
                object returnItem = value.GetType().InvokeMember("DDERequest", BindingFlags.InvokeMethod, null, value, paramArray);
                // A null result goes straight back as null. Otherwise the cast to string is a
                // reference conversion that throws InvalidCastException if the target returned
                // some other type.
                if ((returnItem != null))
                {
                    return ((string)(returnItem));
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sends only the channel number. The result of InvokeMember is ignored.
        /// </summary>
        public void DDETerminate([In(), MarshalAs(UnmanagedType.Struct)] int Channel)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Channel;
            try
            {
                value.GetType().InvokeMember("DDETerminate", BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// InvokeMember accepts null as the argument list for a call with no arguments. The other
        /// parameterless members use null in the same way.
        /// </summary>
        public void DDETerminateAll()
        {
            try
            {
                value.GetType().InvokeMember("DDETerminateAll", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Only Arg1 is required. Arg2 to Arg4 are optional objects forwarded unchanged in slots 1
        /// to 3, so four slots are sent whether the caller fills one, two, three or four of them.
        /// The result is unboxed as int.
        /// </summary>
        public int BuildKeyCode([In(), MarshalAs(UnmanagedType.Struct)] WdKey Arg1, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object Arg2, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object Arg3, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object Arg4)
        {
            object[] paramArray = new object[4];
            // The enum is converted to its numeric value before boxing, so the target receives a
            // plain boxed int rather than a boxed WdKey. A WdKey member whose numeric value is n
            // arrives as boxed int n.
            paramArray[0] = ((int)(Arg1));
            paramArray[1] = Arg2;
            paramArray[2] = Arg3;
            paramArray[3] = Arg4;
            try
            {
                return ((int)(value.GetType().InvokeMember("BuildKeyCode", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// KeyCode is sent as a boxed int in slot 0 and KeyCode2 as given in slot 1. The int
        /// returned by BuildKeyCode has the type this method expects for KeyCode, so a caller can
        /// pass one directly to the other. A null result comes back as null.
        /// </summary>
        public string KeyString([In(), MarshalAs(UnmanagedType.Struct)] int KeyCode, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object KeyCode2)
        {
            object[] paramArray = new object[2];
            paramArray[0] = KeyCode;
            paramArray[1] = KeyCode2;
            try
            {
                object returnItem = value.GetType().InvokeMember("KeyString", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((returnItem != null))
                {
                    return ((string)(returnItem));
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Word is the only required argument. The twelve optional objects are forwarded unchanged,
        /// and the bool result is unboxed.
        /// </summary>
        public bool CheckSpelling([In(), MarshalAs(UnmanagedType.Struct)] string Word, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object IgnoreUppercase, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object MainDictionary, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary2, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary3, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary4, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary5, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary6, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary7, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary8, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary9, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary10)
        {
            // Thirteen slots: Word at 0, CustomDictionary at 1, IgnoreUppercase at 2,
            // MainDictionary at 3, then CustomDictionary2 through CustomDictionary10 at 4 through
            // 12. The target reads these by position, so adding or reordering a parameter means
            // renumbering every later slot.
            object[] paramArray = new object[13];
            paramArray[0] = Word;
            paramArray[1] = CustomDictionary;
            paramArray[2] = IgnoreUppercase;
            paramArray[3] = MainDictionary;
            paramArray[4] = CustomDictionary2;
            paramArray[5] = CustomDictionary3;
            paramArray[6] = CustomDictionary4;
            paramArray[7] = CustomDictionary5;
            paramArray[8] = CustomDictionary6;
            paramArray[9] = CustomDictionary7;
            paramArray[10] = CustomDictionary8;
            paramArray[11] = CustomDictionary9;
            paramArray[12] = CustomDictionary10;
            try
            {
                return ((bool)(value.GetType().InvokeMember("CheckSpelling", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Takes the CheckSpelling arguments plus SuggestionMode. The raw result is handed to the
        /// SpellingSuggestions constructor rather than returned as object.
        /// </summary>
        public SpellingSuggestions GetSpellingSuggestions([In(), MarshalAs(UnmanagedType.Struct)] string Word, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object IgnoreUppercase, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object MainDictionary, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object SuggestionMode, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary2, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary3, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary4, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary5, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary6, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary7, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary8, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary9, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object CustomDictionary10)
        {
            object[] paramArray = new object[14];
            paramArray[0] = Word;
            paramArray[1] = CustomDictionary;
            paramArray[2] = IgnoreUppercase;
            paramArray[3] = MainDictionary;
            // SuggestionMode takes slot 4, which pushes CustomDictionary2 through
            // CustomDictionary10 to slots 5 through 13. CustomDictionary2 sits at index 5 here but
            // at index 4 in CheckSpelling, so code shared between the two must allow for that
            // one-place shift.
            paramArray[4] = SuggestionMode;
            paramArray[5] = CustomDictionary2;
            paramArray[6] = CustomDictionary3;
            paramArray[7] = CustomDictionary4;
            paramArray[8] = CustomDictionary5;
            paramArray[9] = CustomDictionary6;
            paramArray[10] = CustomDictionary7;
            paramArray[11] = CustomDictionary8;
            paramArray[12] = CustomDictionary9;
            paramArray[13] = CustomDictionary10;
            try
            {
                object returnItem = value.GetType().InvokeMember("GetSpellingSuggestions", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((returnItem != null))
                {
                    // A non-null result is wrapped, and a null one skips construction, so callers
                    // get null rather than a SpellingSuggestions built around null.
                    return new SpellingSuggestions(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// HelpType is required but typed object, so any value, of any type, is forwarded as-is in
        /// slot 0. The return value of InvokeMember is discarded.
        /// </summary>
        public void Help([In(), MarshalAs(UnmanagedType.Struct)] object HelpType)
        {
            object[] paramArray = new object[1];
            paramArray[0] = HelpType;
            try
            {
                value.GetType().InvokeMember("Help", BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Takes no arguments and wraps a non-null result in a new Window, the same wrapper type
        /// that ActiveWindow returns. Each call constructs its own Window instance.
        /// </summary>
        public Window NewWindow()
        {
            try
            {
                object returnItem = value.GetType().InvokeMember("NewWindow", BindingFlags.InvokeMethod, null, value, null);
                if ((returnItem != null))
                {
                    return new Window(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The parameter is named String, and inside this method that name refers to the argument.
        /// That is why the type is written with the string keyword here. A null result is passed
        /// back as null.
        /// </summary>
        public string CleanString([In(), MarshalAs(UnmanagedType.Struct)] string String)
        {
            object[] paramArray = new object[1];
            paramArray[0] = String;
            try
            {
                object returnItem = value.GetType().InvokeMember("CleanString", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((returnItem != null))
                {
                    return ((string)(returnItem));
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Path is forwarded unchanged and the result is ignored. This method checks nothing, so if
        /// the target rejects the path, the caller sees that as the target's own exception through
        /// the catch.
        /// </summary>
        public void ChangeFileOpenDirectory([In(), MarshalAs(UnmanagedType.Struct)] string Path)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Path;
            try
            {
                value.GetType().InvokeMember("ChangeFileOpenDirectory", BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sits apart from the other *ToPoints methods but uses the same one-slot float layout,
        /// under the member name InchesToPoints.
        /// </summary>
        public float InchesToPoints([In(), MarshalAs(UnmanagedType.Struct)] Single Inches)
        {
            object[] paramArray = new object[1];
            paramArray[0] = Inches;
            try
            {
                return ((Single)(value.GetType().InvokeMember("InchesToPoints", BindingFlags.InvokeMethod, null, value, paramArray)));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Forwards a call named GetLifetimeService to the target rather than acting on this
        /// wrapper. The result is returned as a plain object, with no wrapping or cast.
        /// </summary>
        public object GetLifetimeService()
        {
            try
            {
                object returnItem = value.GetType().InvokeMember("GetLifetimeService", BindingFlags.InvokeMethod, null, value, null);
                if ((returnItem != null))
                {
                    return returnItem;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Like GetLifetimeService, this calls the member of this name on the target and hands back
        /// its result unchanged as object.
        /// </summary>
        public object InitializeLifetimeService()
        {
            try
            {
                object returnItem = value.GetType().InvokeMember("InitializeLifetimeService", BindingFlags.InvokeMethod, null, value, null);
                if ((returnItem != null))
                {
                    return returnItem;
                }
                else
                {
                    return null;
                }
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Properties read through BindingFlags.GetProperty with a null argument list. A non-null
        /// result is wrapped in an Application wrapper, and a null one is returned as null.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new Application(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The value is unboxed to int, so the target must return a boxed Int32 for the read to
        /// succeed.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    return ((int)(value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null)));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned raw as object with no wrapper. Callers must know what type to expect and cast
        /// or wrap it themselves.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to string after a null check. A non-string result raises InvalidCastException.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return ((string)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Each read re-queries the target and builds a fresh Documents wrapper, so code that uses
        /// the collection repeatedly should keep the returned instance.
        /// </summary>
        public Documents Documents
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Documents", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new Documents(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in Windows, the collection type, not the single Window wrapper that
        /// ActiveWindow and NewWindow use.
        /// </summary>
        public Windows Windows
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Windows", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new Windows(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A null from the target comes back as null instead of a Document around null, so callers
        /// must test the result before using it.
        /// </summary>
        public Document ActiveDocument
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("ActiveDocument", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new Document(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in the same Window type as NewWindow. Each read constructs a new
        /// wrapper.
        /// </summary>
        public Window ActiveWindow
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("ActiveWindow", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new Window(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Reads the member named Selection and wraps a non-null result in the Selection wrapper
        /// type.
        /// </summary>
        public Selection Selection
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Selection", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new Selection(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Passed through as a raw object. This class gives no typed access to its members.
        /// </summary>
        public object WordBasic
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("WordBasic", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-write bool. The getter unboxes the target's result, and the setter below sends
        /// the new value.
        /// </summary>
        public bool PrintPreview
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("PrintPreview", BindingFlags.GetProperty, null, value, null)));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // Inside a setter the keyword value means the incoming argument, so the wrapped object
            // has to be reached as this.value. Writing value.GetType() here would reflect over the
            // passed-in value's type instead of the target.
            set
            {
                try
                {
                    // The new value is boxed into a one-element array, which SetProperty assigns
                    // to the named property on the target. The setter returns nothing, so the
                    // target reports failure only by throwing.
                    this.value.GetType().InvokeMember("PrintPreview", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the target's RecentFiles result in the RecentFiles wrapper type.
        /// </summary>
        public RecentFiles RecentFiles
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("RecentFiles", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new RecentFiles(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in the single Template type. The Templates property below returns the collection
        /// type instead.
        /// </summary>
        public Template NormalTemplate
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("NormalTemplate", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new Template(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Reads the target member named System and wraps it as SystemInfo. Inside this class the
        /// simple name System now finds this property before the namespace, so any code added here
        /// that needs the namespace by qualified name has to write global::System.
        /// </summary>
        public SystemInfo System
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("System", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new SystemInfo(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped in AutoCorrect. AutoCorrectEmail further down uses the same wrapper class over a
        /// different target member.
        /// </summary>
        public AutoCorrect AutoCorrect
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("AutoCorrect", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new AutoCorrect(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// One of three properties that share the FontNames wrapper type. They differ only in the
        /// target member name they read.
        /// </summary>
        public FontNames FontNames
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("FontNames", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new FontNames(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same FontNames wrapper as FontNames, reading the member LandscapeFontNames.
        /// </summary>
        public FontNames LandscapeFontNames
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("LandscapeFontNames", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new FontNames(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same FontNames wrapper again, reading the member PortraitFontNames.
        /// </summary>
        public FontNames PortraitFontNames
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("PortraitFontNames", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new FontNames(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps a non-null result in the Languages collection wrapper.
        /// </summary>
        public Languages Languages
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Languages", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new Languages(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unlike the wrapper-typed properties, this one casts the raw result to a
        /// Microsoft.Office.Core type instead of constructing a wrapper. If the object cannot be
        /// converted, InvalidCastException is raised after the InvokeMember call has succeeded.
        /// </summary>
        public Microsoft.Office.Core.Assistant Assistant
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Assistant", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return ((Microsoft.Office.Core.Assistant)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in FileConverters. A null result is passed through as null.
        /// </summary>
        public FileConverters FileConverters
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("FileConverters", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new FileConverters(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in Dialogs, with each read building a new instance.
        /// </summary>
        public Dialogs Dialogs
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Dialogs", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new Dialogs(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in CaptionLabels.
        /// </summary>
        public CaptionLabels CaptionLabels
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("CaptionLabels", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new CaptionLabels(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in AutoCaptions.
        /// </summary>
        public AutoCaptions AutoCaptions
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("AutoCaptions", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new AutoCaptions(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in AddIns.
        /// </summary>
        public AddIns AddIns
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("AddIns", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new AddIns(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in Tasks. A null result stays null.
        /// </summary>
        public Tasks Tasks
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Tasks", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new Tasks(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned raw as object, like Parent and WordBasic.
        /// </summary>
        public object MacroContainer
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("MacroContainer", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A direct cast to the Microsoft.Office.Core CommandBars type rather than a wrapper.
        /// Callers therefore get that library's own interface, whose calls do not pass through this
        /// class's exception unwrapping.
        /// </summary>
        public Microsoft.Office.Core.CommandBars CommandBars
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("CommandBars", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return ((Microsoft.Office.Core.CommandBars)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast to the Microsoft.Vbe.Interop VBE type, so the caller works with that library's
        /// object directly rather than through a wrapper.
        /// </summary>
        public Microsoft.Vbe.Interop.VBE VBE
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("VBE", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return ((Microsoft.Vbe.Interop.VBE)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in ListGalleries.
        /// </summary>
        public ListGalleries ListGalleries
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("ListGalleries", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new ListGalleries(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-write string. The getter returns null when the target does, and it casts any
        /// other result to string.
        /// </summary>
        public string ActivePrinter
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("ActivePrinter", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return ((string)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // As in the PrintPreview setter, this.value is the target and value is the incoming
            // string. A null string is forwarded as a null element in the argument array.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ActivePrinter", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in the Templates collection type.
        /// </summary>
        public Templates Templates
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Templates", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new Templates(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-write as object: the getter returns the raw result, and the setter accepts any
        /// object. Whether a given value is acceptable is decided only by the target when
        /// SetProperty runs.
        /// </summary>
        public object CustomizationContext
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("CustomizationContext", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // Forwards whatever object the caller assigns, without conversion. The target's
            // rejection surfaces as its own exception through the catch.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("CustomizationContext", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in KeyBindings.
        /// </summary>
        public KeyBindings KeyBindings
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("KeyBindings", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new KeyBindings(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in Options.
        /// </summary>
        public Options Options
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Options", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new Options(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The property is named CustomDictionaries, and it also reads the target member of that
        /// name, but it returns the Dictionaries wrapper type.
        /// </summary>
        public Dictionaries CustomDictionaries
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("CustomDictionaries", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new Dictionaries(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Set-only: there is no getter, so this class offers no way to read the value back. The
        /// string goes to the target as a one-element array.
        /// </summary>
        public string StatusBar
        {
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("StatusBar", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A read-write bool with the same get/set layout as PrintPreview. The getter requires a
        /// boxed Boolean from the target.
        /// </summary>
        public bool ShowVisualBasicEditor
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("ShowVisualBasicEditor", BindingFlags.GetProperty, null, value, null)));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowVisualBasicEditor", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Reads the target member HangulHanjaDictionaries and wraps it in
        /// HangulHanjaConversionDictionaries. The property name and the wrapper type name differ.
        /// </summary>
        public HangulHanjaConversionDictionaries HangulHanjaDictionaries
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("HangulHanjaDictionaries", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new HangulHanjaConversionDictionaries(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Microsoft.Office.Core LanguageSettings type instead of being
        /// wrapped.
        /// </summary>
        public Microsoft.Office.Core.LanguageSettings LanguageSettings
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("LanguageSettings", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return ((Microsoft.Office.Core.LanguageSettings)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Cast directly to the Microsoft.Office.Core AnswerWizard type. A null result returns null
        /// before the cast is attempted.
        /// </summary>
        public Microsoft.Office.Core.AnswerWizard AnswerWizard
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("AnswerWizard", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return ((Microsoft.Office.Core.AnswerWizard)(returnItem));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Reads the target member AutoCorrectEmail but returns it in the same AutoCorrect wrapper
        /// type as the AutoCorrect property.
        /// </summary>
        public AutoCorrect AutoCorrectEmail
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("AutoCorrectEmail", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new AutoCorrect(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the collection result in ProtectedViewWindows.
        /// </summary>
        public ProtectedViewWindows ProtectedViewWindows
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("ProtectedViewWindows", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new ProtectedViewWindows(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps the result in the single ProtectedViewWindow type. A null from the target is
        /// returned as null.
        /// </summary>
        public ProtectedViewWindow ActiveProtectedViewWindow
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("ActiveProtectedViewWindow", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null))
                    {
                        return new ProtectedViewWindow(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only. The result is unboxed to bool, so a target that returns anything other than a
        /// boxed Boolean makes the read throw.
        /// </summary>
        public bool IsSandboxed
        {
            get
            {
                try
                {
                    return ((bool)(value.GetType().InvokeMember("IsSandboxed", BindingFlags.GetProperty, null, value, null)));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        #endregion
    }
}
