/*
 * Exposes a set of letter fields as typed properties over a single wrapped object, reading and
 * writing each one by member name through reflection at run time. Every member follows the same
 * path: take the wrapped object's runtime type, call InvokeMember with GetProperty, SetProperty or
 * InvokeMethod, then convert the untyped result. Strings and plain objects keep null, numbers and
 * booleans are unboxed directly, enumerations travel as int, and the Application and Duplicate
 * results are put in new wrapper objects. Exceptions thrown inside the called member reach callers
 * without the reflection wrapper around them.
 */
using System;
namespace TorvoTor.PerfectIt.Interop.Word;

#pragma warning disable CS1591

/// <summary>
/// Holds no state beyond the wrapped object, so two wrappers built over the same object read and
/// write the same underlying values.
/// </summary>
public class LetterContentClass
{

	/// <summary>
	/// Internal rather than private, so other types in the same assembly can reach the wrapped
	/// object directly; every member calls GetType on it anew instead of caching the type.
	/// </summary>
	internal object value;

	/// <summary>
	/// Accepts any object without checking it; a null makes the first member access fail with
	/// NullReferenceException at value.GetType(), and an object of the wrong kind shows up only
	/// when a named member is not found.
	/// </summary>
	public LetterContentClass(object value)
	{
		this.value = value;
	}

	 /// <summary>
	 /// Hands back the same reference the constructor received, skipping every conversion below;
	 /// the attribute makes each use compile with a warning.
	 /// </summary>
	 [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
	public object VSTOObject { get { return value; } }

	 /// <summary>
	 /// Forwards a parameterless call by name and returns whatever the call produced, without
	 /// wrapping it in any type from this namespace.
	 /// </summary>
	 public object GetLifetimeService()
	{
		try {
			{
				// The null argument array means the member is called with no arguments at all.
				object ret = value.GetType().InvokeMember("GetLifetimeService", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				// A null result comes back as null, any other result as the same untyped object.
				return ret == null ? null : ret;
			}
		} catch (global::System.Reflection.TargetInvocationException e) {
						// Rethrowing the inner exception lets callers catch, for example, the
						// member's own InvalidOperationException rather than
						// TargetInvocationException; the rethrown exception's stack trace then
						// starts from this throw statement.
						throw e.InnerException;
		}
		
	}

	 /// <summary>
	 /// Called with the same empty argument list as GetLifetimeService; whatever object the wrapped
	 /// member returns is passed back untyped.
	 /// </summary>
	 public object InitializeLifetimeService()
	{
		try {
			{
				object ret = value.GetType().InvokeMember("InitializeLifetimeService", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				return ret == null ? null : ret;
			}
		} catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		}
		
	}

	 /// <summary>
	 /// Wraps a non-null result in a fresh Application instance on every read, so two reads give
	 /// two distinct wrappers and reference comparison between them is false; a null result stays
	 /// null instead of becoming a wrapper around null.
	 /// </summary>
	 public Application Application { get { try { object r = value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : new global::TorvoTor.PerfectIt.Interop.Word.Application(r); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Unboxing with (int) needs a boxed Int32: a null result throws NullReferenceException and a
	 /// boxed long or short throws InvalidCastException, unlike the string properties, which accept
	 /// null.
	 /// </summary>
	 public int Creator { get { try { return (int)value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Returned as the raw object with no wrapper, so callers must inspect or cast it themselves.
	 /// </summary>
	 public object Parent { get { try { object r = value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Wraps a non-null result in LetterContent rather than in LetterContentClass, creating a new
	 /// wrapper on each read; null stays null.
	 /// </summary>
	 public LetterContent Duplicate { get { try { object r = value.GetType().InvokeMember("Duplicate", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : new global::TorvoTor.PerfectIt.Interop.Word.LetterContent(r); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// The getter's (string) cast lets an unset value come back as null, but any non-string result
	 /// throws InvalidCastException.
	 /// </summary>
	 public string DateFormat { get { try { object r = value.GetType().InvokeMember("DateFormat", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						// Inside each setter the bare name value is the assigned value, so the
						// wrapped object must be written as this.value; without this. the member
						// would be looked up on the assigned string instead. The new value is the
						// single element of the argument array, null included.
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("DateFormat", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// The getter unboxes to bool, so a null or non-Boolean result throws; the setter boxes the
	 /// flag, for example IncludeHeaderFooter = true passes new object[] { true }.
	 /// </summary>
	 public bool IncludeHeaderFooter { get { try { return (bool)value.GetType().InvokeMember("IncludeHeaderFooter", global::System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("IncludeHeaderFooter", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Assigning null still sends one argument, an array holding a single null, not an empty
	 /// argument list.
	 /// </summary>
	 public string PageDesign { get { try { object r = value.GetType().InvokeMember("PageDesign", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("PageDesign", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// The result is unboxed as int and converted to WdLetterStyle with no range check, so a
	 /// returned number that matches no declared member, say 99, still becomes (WdLetterStyle)99; a
	 /// result that is not an int fails at the unboxing.
	 /// </summary>
	 public WdLetterStyle LetterStyle { get { try { return (global::TorvoTor.PerfectIt.Interop.Word.WdLetterStyle)(int)value.GetType().InvokeMember("LetterStyle", global::System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (global::System.Reflection.TargetInvocationException e) {
						// The enumeration is converted back to int before boxing, so the wrapped
						// member receives a plain Int32 rather than a value of this namespace's
						// enum type.
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("LetterStyle", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Each of the three letterhead properties is read and written by its own InvokeMember call;
	 /// nothing in this class keeps them consistent with each other.
	 /// </summary>
	 public bool Letterhead { get { try { return (bool)value.GetType().InvokeMember("Letterhead", global::System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("Letterhead", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Same int round trip as LetterStyle, using WdLetterheadLocation; the setter's (int)value
	 /// applies to the assigned enum, not to the wrapped field.
	 /// </summary>
	 public WdLetterheadLocation LetterheadLocation { get { try { return (global::TorvoTor.PerfectIt.Interop.Word.WdLetterheadLocation)(int)value.GetType().InvokeMember("LetterheadLocation", global::System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("LetterheadLocation", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Unboxing with (float) needs exactly a boxed Single: a boxed double such as 1.5 throws
	 /// InvalidCastException even though the number fits, while the setter always sends a boxed
	 /// Single.
	 /// </summary>
	 public float LetterheadSize { get { try { return (float)value.GetType().InvokeMember("LetterheadSize", global::System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("LetterheadSize", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Strings pass through with no trimming or validation; an empty string is sent as is and
	 /// stays distinct from null.
	 /// </summary>
	 public string RecipientName { get { try { object r = value.GetType().InvokeMember("RecipientName", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("RecipientName", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Any line breaks inside the address string pass through unchanged in both directions.
	 /// </summary>
	 public string RecipientAddress { get { try { object r = value.GetType().InvokeMember("RecipientAddress", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("RecipientAddress", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Independent of SalutationType below; setting one does not touch the other within this
	 /// class.
	 /// </summary>
	 public string Salutation { get { try { object r = value.GetType().InvokeMember("Salutation", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("Salutation", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Values travel as int in both directions; for example assigning the member whose number is 2
	 /// sends a boxed 2, and reading back 2 returns that same member.
	 /// </summary>
	 public WdSalutationType SalutationType { get { try { return (global::TorvoTor.PerfectIt.Interop.Word.WdSalutationType)(int)value.GetType().InvokeMember("SalutationType", global::System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("SalutationType", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 public string RecipientReference { get { try { object r = value.GetType().InvokeMember("RecipientReference", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("RecipientReference", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 public string MailingInstructions { get { try { object r = value.GetType().InvokeMember("MailingInstructions", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("MailingInstructions", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 public string AttentionLine { get { try { object r = value.GetType().InvokeMember("AttentionLine", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("AttentionLine", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 public string Subject { get { try { object r = value.GetType().InvokeMember("Subject", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("Subject", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// No range check on either side: a negative count or int.MaxValue is passed on as is, and the
	 /// getter's (int) unboxing throws if the wrapped object reports null.
	 /// </summary>
	 public int EnclosureNumber { get { try { return (int)value.GetType().InvokeMember("EnclosureNumber", global::System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("EnclosureNumber", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Carried as one string, not a collection; any separation between names is left to the text
	 /// itself.
	 /// </summary>
	 public string CCList { get { try { object r = value.GetType().InvokeMember("CCList", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("CCList", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Separate from ReturnAddressShortForm further down; each maps to its own member name and can
	 /// be set independently.
	 /// </summary>
	 public string ReturnAddress { get { try { object r = value.GetType().InvokeMember("ReturnAddress", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("ReturnAddress", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Like the other sender fields, a plain string round trip with null kept as null on read.
	 /// </summary>
	 public string SenderName { get { try { object r = value.GetType().InvokeMember("SenderName", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("SenderName", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 public string Closing { get { try { object r = value.GetType().InvokeMember("Closing", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("Closing", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 public string SenderCompany { get { try { object r = value.GetType().InvokeMember("SenderCompany", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("SenderCompany", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 public string SenderJobTitle { get { try { object r = value.GetType().InvokeMember("SenderJobTitle", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("SenderJobTitle", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 public string SenderInitials { get { try { object r = value.GetType().InvokeMember("SenderInitials", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("SenderInitials", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Follows the same unboxing rule as IncludeHeaderFooter: a null reading throws rather than
	 /// returning false.
	 /// </summary>
	 public bool InfoBlock { get { try { return (bool)value.GetType().InvokeMember("InfoBlock", global::System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("InfoBlock", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 public string RecipientCode { get { try { object r = value.GetType().InvokeMember("RecipientCode", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("RecipientCode", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Shares the WdSalutationGender enum with SenderGender; both convert through int, so an
	 /// undeclared number read from either comes back as an unnamed enum value instead of failing.
	 /// </summary>
	 public WdSalutationGender RecipientGender { get { try { return (global::TorvoTor.PerfectIt.Interop.Word.WdSalutationGender)(int)value.GetType().InvokeMember("RecipientGender", global::System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("RecipientGender", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 public string ReturnAddressShortForm { get { try { object r = value.GetType().InvokeMember("ReturnAddressShortForm", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("ReturnAddressShortForm", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 public string SenderCity { get { try { object r = value.GetType().InvokeMember("SenderCity", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("SenderCity", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 public string SenderCode { get { try { object r = value.GetType().InvokeMember("SenderCode", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("SenderCode", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Written independently of RecipientGender; assigning one never changes the other in this
	 /// class.
	 /// </summary>
	 public WdSalutationGender SenderGender { get { try { return (global::TorvoTor.PerfectIt.Interop.Word.WdSalutationGender)(int)value.GetType().InvokeMember("SenderGender", global::System.Reflection.BindingFlags.GetProperty, null, value, null); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("SenderGender", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }

	 /// <summary>
	 /// Like every property here, errors other than TargetInvocationException, such as the one
	 /// raised when the member name is not found on the wrapped object, propagate untouched from
	 /// both getter and setter.
	 /// </summary>
	 public string SenderReference { get { try { object r = value.GetType().InvokeMember("SenderReference", global::System.Reflection.BindingFlags.GetProperty, null, value, null); return r == null ? null : (string)r; } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } set { try { this.value.GetType().InvokeMember("SenderReference", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		} } }
}
#pragma warning restore CS1591
