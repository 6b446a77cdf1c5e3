/*
 * Wraps a late-bound range object and forwards calls to it by name through Type.InvokeMember on
 * the object's runtime type, so no compile-time reference to the target's interface is needed.
 * Each method packs its arguments into an object array in the target's positional order,
 * converting enum arguments to int and unwrapping wrapper arguments to their inner objects, then
 * invokes the named member. Results come back boxed and are unboxed to the declared type, or are
 * wrapped in a new instance of the matching wrapper class, with null handed back as null. A
 * TargetInvocationException from a call is replaced by the exception it carries, so callers see
 * the target's own error. The only state is the wrapped object, which the constructor stores and
 * every other member reads.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Holds no data of its own beyond the wrapped object, so creating several Range wrappers
	/// around one target is harmless: each of them reads and writes the same underlying object on
	/// every call, and nothing is cached between calls.
	/// </summary>
	public class Range
	{
		/// <summary>
		/// The late-bound object that every member acts on. Being internal, it is visible across
		/// the assembly, not only inside this class; in this file it is also read from other Range
		/// instances in InStory, InRange, IsEqual and the FormattedText setter.
		/// </summary>
		internal Object value;

		/// <summary>
		/// Stores the object as given, with no null check. A null value is accepted here but makes
		/// each later member fail with NullReferenceException at value.GetType(), which the catch
		/// blocks leave alone because it is not a TargetInvocationException.
		/// </summary>
		public Range (Object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Hands out the wrapped object itself rather than a new wrapper, so anything done through
		/// it acts on the same target these members use. The Obsolete attribute makes the compiler
		/// warn at each use site while still allowing the call.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public Object VSTOObject {
			get {
				return value;
			}
		}

		/// <summary>
		/// Calls the target's Calculate with no arguments and returns its result as a float; no
		/// arguments are built, so this is the simplest shape of the forwarding pattern used
		/// throughout the class.
		/// </summary>
		public float Calculate()
		{
			try
			{
				// A null argument array makes InvokeMember call the member with no arguments, and
				// a null binder selects the default binder; the member is looked up by name on
				// each call, so nothing is resolved ahead of time.
				Object returnValue = this.value.GetType().InvokeMember("Calculate", BindingFlags.InvokeMethod, null, this.value, null);
				// Unboxing needs a boxed float exactly: a boxed double or int from the target
				// raises InvalidCastException, and a null result raises NullReferenceException,
				// neither of which the catch below converts.
				return (float)returnValue;
			}
			catch (TargetInvocationException e)
			{
				// InvokeMember wraps any exception thrown by the invoked member in
				// TargetInvocationException; rethrowing InnerException gives callers the target's
				// own exception type. Exceptions raised by InvokeMember itself rather than by the
				// target are of other types and pass through unchanged.
				throw e.InnerException;
			}
		}

		/// <summary>
		/// All four parameters are Optional objects, so a C# caller may leave any of them out; the
		/// compiler then supplies System.Reflection.Missing.Value, and that marker is placed in the
		/// array unchanged, as the sign of an omitted argument.
		/// </summary>
		public Range GoTo([In, Optional, MarshalAs(UnmanagedType.Struct)] Object What, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Which, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Count, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Name)
		{
			// The array must stay four long and in What, Which, Count, Name order, because the
			// target binds arguments by position; swapping two assignments below would pass a
			// value to the wrong parameter without any error here.
			Object[] Parameters = new Object[4];
			Parameters[0] = What;
			Parameters[1] = Which;
			Parameters[2] = Count;
			Parameters[3] = Name;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("GoTo", BindingFlags.InvokeMethod, null, this.value, Parameters);
				// A null result yields null rather than an empty wrapper; otherwise a fresh Range
				// is built, so two calls never return the same wrapper instance even when the
				// target hands back the same object.
				if (returnValue != null)
				{
					return new Range(returnValue);
				}
				else
				{
					return null;
				}
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// The enum is cast to int before boxing, so the target receives a plain Int32 rather than
		/// a value of this assembly's WdGoToItem type; only the numeric value of the member chosen
		/// reaches the target.
		/// </summary>
		public Range GoToNext([In, MarshalAs(UnmanagedType.Struct)] WdGoToItem What)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = (int)What;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("GoToNext", BindingFlags.InvokeMethod, null, this.value, Parameters);
				// As in GoTo, a returned object is wrapped in a new Range and a null result is
				// passed on as null.
				if (returnValue != null)
				{
					return new Range(returnValue);
				}
				else
				{
					return null;
				}
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Mirrors GoToNext but invokes GoToPrevious; because only the int value of WdGoToItem is
		/// sent, the enum's numbers must agree with what the target expects or the wrong item kind
		/// is used.
		/// </summary>
		public Range GoToPrevious([In, MarshalAs(UnmanagedType.Struct)] WdGoToItem What)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = (int)What;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("GoToPrevious", BindingFlags.InvokeMethod, null, this.value, Parameters);
				if (returnValue != null)
				{
					return new Range(returnValue);
				}
				else
				{
					return null;
				}
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Forwards seven Optional arguments in declaration order, IconIndex at index 0 through
		/// IconLabel at index 6; the target's return value is stored in a local and discarded, so
		/// callers get no result even if the target produces one.
		/// </summary>
		public void PasteSpecial([In, Optional, MarshalAs(UnmanagedType.Struct)] Object IconIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Link, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Placement, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object DisplayAsIcon, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object DataType, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IconFileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IconLabel)
		{
			Object[] Parameters = new Object[7];
			Parameters[0] = IconIndex;
			Parameters[1] = Link;
			Parameters[2] = Placement;
			Parameters[3] = DisplayAsIcon;
			Parameters[4] = DataType;
			Parameters[5] = IconFileName;
			Parameters[6] = IconLabel;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("PasteSpecial", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes LookupNameProperties with no arguments and ignores any result; failures surface
		/// only as the target's exception.
		/// </summary>
		public void LookupNameProperties()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("LookupNameProperties", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Passes the WdStatistic as its int value and returns the target's answer unboxed as int;
		/// a result of another boxed numeric type, such as long or short, raises
		/// InvalidCastException instead of being converted.
		/// </summary>
		public int ComputeStatistics([In, MarshalAs(UnmanagedType.Struct)] WdStatistic Statistic)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = (int)Statistic;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("ComputeStatistics", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Direction is already an int and is boxed as is; nothing here limits its range, so any
		/// integer reaches the target unchanged.
		/// </summary>
		public void Relocate([In, MarshalAs(UnmanagedType.Struct)] int Direction)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = Direction;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("Relocate", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes CheckSynonyms with no arguments and discards the result.
		/// </summary>
		public void CheckSynonyms()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("CheckSynonyms", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Edition is a required string and Format is Optional; a null Edition is not rejected here
		/// but placed in slot 0 and passed on, so any complaint about it comes from the target.
		/// </summary>
		public void SubscribeTo([In, MarshalAs(UnmanagedType.Struct)] String Edition, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Format)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Edition;
			Parameters[1] = Format;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("SubscribeTo", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Four Optional arguments are sent in Edition, ContainsPICT, ContainsRTF, ContainsText
		/// order; omitted ones travel as Missing.Value.
		/// </summary>
		public void CreatePublisher([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Edition, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ContainsPICT, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ContainsRTF, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ContainsText)
		{
			Object[] Parameters = new Object[4];
			Parameters[0] = Edition;
			Parameters[1] = ContainsPICT;
			Parameters[2] = ContainsRTF;
			Parameters[3] = ContainsText;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("CreatePublisher", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes InsertAutoText with no arguments; nothing returned by the target is kept.
		/// </summary>
		public void InsertAutoText()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertAutoText", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Fourteen positional slots; each index written below must equal its parameter position,
		/// for example SQLStatement1 sits at index 5 directly after SQLStatement at 4, and From and
		/// To occupy 11 and 12 just before IncludeFields at 13.
		/// </summary>
		public void InsertDatabase([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Format, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Style, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object LinkToSource, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Connection, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SQLStatement, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SQLStatement1, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object PasswordDocument, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object PasswordTemplate, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object WritePasswordDocument, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object WritePasswordTemplate, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object DataSource, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object From, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object To, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IncludeFields)
		{
			Object[] Parameters = new Object[14];
			Parameters[0] = Format;
			Parameters[1] = Style;
			Parameters[2] = LinkToSource;
			Parameters[3] = Connection;
			Parameters[4] = SQLStatement;
			Parameters[5] = SQLStatement1;
			Parameters[6] = PasswordDocument;
			Parameters[7] = PasswordTemplate;
			Parameters[8] = WritePasswordDocument;
			Parameters[9] = WritePasswordTemplate;
			Parameters[10] = DataSource;
			Parameters[11] = From;
			Parameters[12] = To;
			Parameters[13] = IncludeFields;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertDatabase", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes AutoFormat with no arguments and discards the result.
		/// </summary>
		public void AutoFormat()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("AutoFormat", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes CheckGrammar with no arguments; any dialog or error handling belongs to the
		/// target.
		/// </summary>
		public void CheckGrammar()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("CheckGrammar", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Twelve slots: CustomDictionary, IgnoreUppercase and AlwaysSuggest fill indices 0 to 2,
		/// then CustomDictionary2 through CustomDictionary10 fill 3 to 11, so CustomDictionaryN
		/// lands at index N+1 (CustomDictionary2 at 3, CustomDictionary10 at 11).
		/// </summary>
		public void CheckSpelling([In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IgnoreUppercase, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object AlwaysSuggest, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary2, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary3, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary4, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary5, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary6, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary7, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary8, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary9, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary10)
		{
			Object[] Parameters = new Object[12];
			Parameters[0] = CustomDictionary;
			Parameters[1] = IgnoreUppercase;
			Parameters[2] = AlwaysSuggest;
			Parameters[3] = CustomDictionary2;
			Parameters[4] = CustomDictionary3;
			Parameters[5] = CustomDictionary4;
			Parameters[6] = CustomDictionary5;
			Parameters[7] = CustomDictionary6;
			Parameters[8] = CustomDictionary7;
			Parameters[9] = CustomDictionary8;
			Parameters[10] = CustomDictionary9;
			Parameters[11] = CustomDictionary10;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("CheckSpelling", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Thirteen slots: four leading options at 0 to 3 push the numbered dictionaries one place
		/// further than in CheckSpelling, so CustomDictionaryN lands at index N+2
		/// (CustomDictionary2 at 4, CustomDictionary10 at 12).
		/// </summary>
		public SpellingSuggestions GetSpellingSuggestions([In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IgnoreUppercase, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object MainDictionary, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SuggestionMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary2, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary3, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary4, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary5, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary6, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary7, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary8, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary9, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary10)
		{
			Object[] Parameters = new Object[13];
			Parameters[0] = CustomDictionary;
			Parameters[1] = IgnoreUppercase;
			Parameters[2] = MainDictionary;
			Parameters[3] = SuggestionMode;
			Parameters[4] = CustomDictionary2;
			Parameters[5] = CustomDictionary3;
			Parameters[6] = CustomDictionary4;
			Parameters[7] = CustomDictionary5;
			Parameters[8] = CustomDictionary6;
			Parameters[9] = CustomDictionary7;
			Parameters[10] = CustomDictionary8;
			Parameters[11] = CustomDictionary9;
			Parameters[12] = CustomDictionary10;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("GetSpellingSuggestions", BindingFlags.InvokeMethod, null, this.value, Parameters);
				// A non-null result is wrapped in a new SpellingSuggestions; a null result is
				// returned as null, so callers must test for it before use.
				if (returnValue != null)
				{
					return new SpellingSuggestions(returnValue);
				}
				else
				{
					return null;
				}
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes InsertParagraphBefore with no arguments and discards the result.
		/// </summary>
		public void InsertParagraphBefore()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertParagraphBefore", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes NextSubdocument with no arguments; this wrapper returns nothing, so callers
		/// cannot see from here whether the target moved.
		/// </summary>
		public void NextSubdocument()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("NextSubdocument", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes PreviousSubdocument with no arguments, the counterpart of NextSubdocument above.
		/// </summary>
		public void PreviousSubdocument()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("PreviousSubdocument", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Five Optional arguments are forwarded in ConversionsMode, FastConversion,
		/// CheckHangulEnding, EnableRecentOrdering, CustomDictionary order; the result is
		/// discarded.
		/// </summary>
		public void ConvertHangulAndHanja([In, Optional, MarshalAs(UnmanagedType.Struct)] Object ConversionsMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object FastConversion, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CheckHangulEnding, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object EnableRecentOrdering, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CustomDictionary)
		{
			Object[] Parameters = new Object[5];
			Parameters[0] = ConversionsMode;
			Parameters[1] = FastConversion;
			Parameters[2] = CheckHangulEnding;
			Parameters[3] = EnableRecentOrdering;
			Parameters[4] = CustomDictionary;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("ConvertHangulAndHanja", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes PasteAsNestedTable with no arguments and ignores any result.
		/// </summary>
		public void PasteAsNestedTable()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("PasteAsNestedTable", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Style is declared without Optional, so C# callers must supply it, while Symbol and
		/// EnclosedText may be omitted; all three are plain objects passed unchanged in that order.
		/// </summary>
		public void ModifyEnclosure([In, MarshalAs(UnmanagedType.Struct)] Object Style, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Symbol, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object EnclosedText)
		{
			Object[] Parameters = new Object[3];
			Parameters[0] = Style;
			Parameters[1] = Symbol;
			Parameters[2] = EnclosedText;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("ModifyEnclosure", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Five Optional arguments; the first three match InsertDateTimeOld further down, and
		/// DateLanguage and CalendarType follow at indices 3 and 4.
		/// </summary>
		public void InsertDateTime([In, Optional, MarshalAs(UnmanagedType.Struct)] Object DateTimeFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object InsertAsField, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object InsertAsFullWidth, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object DateLanguage, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CalendarType)
		{
			Object[] Parameters = new Object[5];
			Parameters[0] = DateTimeFormat;
			Parameters[1] = InsertAsField;
			Parameters[2] = InsertAsFullWidth;
			Parameters[3] = DateLanguage;
			Parameters[4] = CalendarType;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertDateTime", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Nineteen positional slots: ExcludeHeader at 0, then three groups of FieldNumber,
		/// SortFieldType, SortOrder at 1 to 9 (group k at indices 3k-2 to 3k), then SortColumn
		/// through LanguageID at 10 to 18.
		/// </summary>
		public void Sort([In, Optional, MarshalAs(UnmanagedType.Struct)] Object ExcludeHeader, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object FieldNumber, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortFieldType, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortOrder, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object FieldNumber2, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortFieldType2, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortOrder2, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object FieldNumber3, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortFieldType3, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortOrder3, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortColumn, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Separator, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CaseSensitive, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object BidiSort, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IgnoreThe, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IgnoreKashida, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IgnoreDiacritics, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IgnoreHe, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object LanguageID)
		{
			Object[] Parameters = new Object[19];
			Parameters[0] = ExcludeHeader;
			Parameters[1] = FieldNumber;
			Parameters[2] = SortFieldType;
			Parameters[3] = SortOrder;
			Parameters[4] = FieldNumber2;
			Parameters[5] = SortFieldType2;
			Parameters[6] = SortOrder2;
			Parameters[7] = FieldNumber3;
			Parameters[8] = SortFieldType3;
			Parameters[9] = SortOrder3;
			Parameters[10] = SortColumn;
			Parameters[11] = Separator;
			Parameters[12] = CaseSensitive;
			Parameters[13] = BidiSort;
			Parameters[14] = IgnoreThe;
			Parameters[15] = IgnoreKashida;
			Parameters[16] = IgnoreDiacritics;
			Parameters[17] = IgnoreHe;
			Parameters[18] = LanguageID;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("Sort", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes DetectLanguage with no arguments; the outcome can be read back through the
		/// LanguageDetected and LanguageID properties of this class.
		/// </summary>
		public void DetectLanguage()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("DetectLanguage", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Sixteen Optional arguments, Separator at 0 through DefaultTableBehavior at 15; the first
		/// fourteen are the same as ConvertToTableOld's, which lacks only AutoFitBehavior and
		/// DefaultTableBehavior.
		/// </summary>
		public Table ConvertToTable([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Separator, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object NumRows, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object NumColumns, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object InitialColumnWidth, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Format, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyBorders, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyShading, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyFont, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyColor, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyHeadingRows, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyLastRow, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyFirstColumn, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyLastColumn, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object AutoFit, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object AutoFitBehavior, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object DefaultTableBehavior)
		{
			Object[] Parameters = new Object[16];
			Parameters[0] = Separator;
			Parameters[1] = NumRows;
			Parameters[2] = NumColumns;
			Parameters[3] = InitialColumnWidth;
			Parameters[4] = Format;
			Parameters[5] = ApplyBorders;
			Parameters[6] = ApplyShading;
			Parameters[7] = ApplyFont;
			Parameters[8] = ApplyColor;
			Parameters[9] = ApplyHeadingRows;
			Parameters[10] = ApplyLastRow;
			Parameters[11] = ApplyFirstColumn;
			Parameters[12] = ApplyLastColumn;
			Parameters[13] = AutoFit;
			Parameters[14] = AutoFitBehavior;
			Parameters[15] = DefaultTableBehavior;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("ConvertToTable", BindingFlags.InvokeMethod, null, this.value, Parameters);
				// A non-null result is wrapped in a new Table; null passes through as null.
				if (returnValue != null)
				{
					return new Table(returnValue);
				}
				else
				{
					return null;
				}
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// The WdRecoveryType value is sent as its int, so the target gets an Int32 in slot 0.
		/// </summary>
		public void PasteAndFormat([In, MarshalAs(UnmanagedType.Struct)] WdRecoveryType Type)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = (int)Type;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("PasteAndFormat", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Three required bools are boxed as Boolean values in LinkedToExcel, WordFormatting, RTF
		/// order; none can be omitted because they have neither Optional nor defaults.
		/// </summary>
		public void PasteExcelTable([In, MarshalAs(UnmanagedType.Struct)] bool LinkedToExcel, [In, MarshalAs(UnmanagedType.Struct)] bool WordFormatting, [In, MarshalAs(UnmanagedType.Struct)] bool RTF)
		{
			Object[] Parameters = new Object[3];
			Parameters[0] = LinkedToExcel;
			Parameters[1] = WordFormatting;
			Parameters[2] = RTF;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("PasteExcelTable", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes PasteAppendTable with no arguments and discards the result.
		/// </summary>
		public void PasteAppendTable()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("PasteAppendTable", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// EditorID is Optional; when omitted, Missing.Value is forwarded. A returned object comes
		/// back as a new Range and null as null.
		/// </summary>
		public Range GoToEditableRange([In, Optional, MarshalAs(UnmanagedType.Struct)] Object EditorID)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = EditorID;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("GoToEditableRange", BindingFlags.InvokeMethod, null, this.value, Parameters);
				if (returnValue != null)
				{
					return new Range(returnValue);
				}
				else
				{
					return null;
				}
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// XML is a required string sent at index 0 and Transform an Optional object at index 1;
		/// neither is checked here.
		/// </summary>
		public void InsertXML([In, MarshalAs(UnmanagedType.Struct)] String XML, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Transform)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = XML;
			Parameters[1] = Transform;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertXML", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Label is required while Title, TitleAutoText, Position and ExcludeLabel are Optional;
		/// InsertCaptionXP below takes the same first four without ExcludeLabel.
		/// </summary>
		public void InsertCaption([In, MarshalAs(UnmanagedType.Struct)] Object Label, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Title, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object TitleAutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Position, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ExcludeLabel)
		{
			Object[] Parameters = new Object[5];
			Parameters[0] = Label;
			Parameters[1] = Title;
			Parameters[2] = TitleAutoText;
			Parameters[3] = Position;
			Parameters[4] = ExcludeLabel;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertCaption", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// ReferenceKind is the only enum and is sent as int at index 1; ReferenceType and
		/// ReferenceItem stay untyped objects and pass unchanged, and the four trailing Optional
		/// arguments follow at 3 to 6.
		/// </summary>
		public void InsertCrossReference([In, MarshalAs(UnmanagedType.Struct)] Object ReferenceType, [In, MarshalAs(UnmanagedType.Struct)] WdReferenceKind ReferenceKind, [In, MarshalAs(UnmanagedType.Struct)] Object ReferenceItem, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object InsertAsHyperlink, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IncludePosition, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SeparateNumbers, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SeparatorString)
		{
			Object[] Parameters = new Object[7];
			Parameters[0] = ReferenceType;
			Parameters[1] = (int)ReferenceKind;
			Parameters[2] = ReferenceItem;
			Parameters[3] = InsertAsHyperlink;
			Parameters[4] = IncludePosition;
			Parameters[5] = SeparateNumbers;
			Parameters[6] = SeparatorString;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertCrossReference", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// FileName is passed as given and the WdSaveFormat as its int value; the result is
		/// discarded.
		/// </summary>
		public void ExportFragment([In, MarshalAs(UnmanagedType.Struct)] String FileName, [In, MarshalAs(UnmanagedType.Struct)] WdSaveFormat Format)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = FileName;
			Parameters[1] = (int)Format;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("ExportFragment", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Level is boxed as Int16, not widened to int, so the argument that reaches the target is
		/// a 16-bit value.
		/// </summary>
		public void SetListLevel([In, MarshalAs(UnmanagedType.Struct)] Int16 Level)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = Level;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("SetListLevel", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// RelativeTo has a C# default of 0 that the compiler writes in at the call site, so the
		/// target always gets an explicit integer here, unlike Optional object parameters that
		/// forward Missing.Value.
		/// </summary>
		public void InsertAlignmentTab([In, MarshalAs(UnmanagedType.Struct)] int Alignment, [In, MarshalAs(UnmanagedType.Struct)] int RelativeTo = 0)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Alignment;
			Parameters[1] = RelativeTo;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertAlignmentTab", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// MatchDestination defaults to false at the call site, so the target always receives a
		/// concrete Boolean after FileName.
		/// </summary>
		public void ImportFragment([In, MarshalAs(UnmanagedType.Struct)] String FileName, [In, MarshalAs(UnmanagedType.Struct)] bool MatchDestination = false)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = FileName;
			Parameters[1] = MatchDestination;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("ImportFragment", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Nine Optional arguments, SortFieldType at 0 through LanguageID at 8, in the same
		/// relative order as the tail of Sort but without field numbers, header flag, column or
		/// separator.
		/// </summary>
		public void SortByHeadings([In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortFieldType, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortOrder, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CaseSensitive, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object BidiSort, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IgnoreThe, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IgnoreKashida, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IgnoreDiacritics, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IgnoreHe, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object LanguageID)
		{
			Object[] Parameters = new Object[9];
			Parameters[0] = SortFieldType;
			Parameters[1] = SortOrder;
			Parameters[2] = CaseSensitive;
			Parameters[3] = BidiSort;
			Parameters[4] = IgnoreThe;
			Parameters[5] = IgnoreKashida;
			Parameters[6] = IgnoreDiacritics;
			Parameters[7] = IgnoreHe;
			Parameters[8] = LanguageID;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("SortByHeadings", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes Select with no arguments and discards the result.
		/// </summary>
		public void Select()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Start and End go to the target as given, in that order; nothing here keeps Start at or
		/// below End, so any ordering is left to the target to accept or reject.
		/// </summary>
		public void SetRange([In, MarshalAs(UnmanagedType.Struct)] int Start, [In, MarshalAs(UnmanagedType.Struct)] int End)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Start;
			Parameters[1] = End;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("SetRange", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Direction is Optional; when omitted, Missing.Value is forwarded and the target applies
		/// its own choice.
		/// </summary>
		public void Collapse([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Direction)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = Direction;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("Collapse", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Text is sent as the single argument; a null string is not caught here and is passed on
		/// as null.
		/// </summary>
		public void InsertBefore([In, MarshalAs(UnmanagedType.Struct)] String Text)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = Text;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertBefore", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Same shape as InsertBefore but invokes InsertAfter; the string goes in slot 0 unchanged.
		/// </summary>
		public void InsertAfter([In, MarshalAs(UnmanagedType.Struct)] String Text)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = Text;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertAfter", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Unit and Count are Optional and forwarded in that order; a returned object becomes a new
		/// Range and null stays null.
		/// </summary>
		public Range Next([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Unit, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Count)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Unit;
			Parameters[1] = Count;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("Next", BindingFlags.InvokeMethod, null, this.value, Parameters);
				if (returnValue != null)
				{
					return new Range(returnValue);
				}
				else
				{
					return null;
				}
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Counterpart of Next invoking Previous, with the same argument order and the same null
		/// handling.
		/// </summary>
		public Range Previous([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Unit, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Count)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Unit;
			Parameters[1] = Count;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("Previous", BindingFlags.InvokeMethod, null, this.value, Parameters);
				if (returnValue != null)
				{
					return new Range(returnValue);
				}
				else
				{
					return null;
				}
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Returns the target's result unboxed as int; a null or non-int result raises
		/// NullReferenceException or InvalidCastException at the cast.
		/// </summary>
		public int StartOf([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Unit, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Extend)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Unit;
			Parameters[1] = Extend;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("StartOf", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Same argument order and int unboxing as StartOf, but invokes EndOf.
		/// </summary>
		public int EndOf([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Unit, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Extend)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Unit;
			Parameters[1] = Extend;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("EndOf", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Unit and Count go to the target in that order and its int result is returned as is, with
		/// no check of sign or size.
		/// </summary>
		public int Move([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Unit, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Count)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Unit;
			Parameters[1] = Count;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("Move", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Like Move but invokes MoveStart; the int returned is whatever the target reports.
		/// </summary>
		public int MoveStart([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Unit, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Count)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Unit;
			Parameters[1] = Count;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("MoveStart", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Like Move but invokes MoveEnd; the same unboxing rules for the int result apply.
		/// </summary>
		public int MoveEnd([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Unit, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Count)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Unit;
			Parameters[1] = Count;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("MoveEnd", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Cset is required and Count Optional; the target's result is unboxed as int.
		/// </summary>
		public int MoveWhile([In, MarshalAs(UnmanagedType.Struct)] Object Cset, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Count)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Cset;
			Parameters[1] = Count;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("MoveWhile", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Same pair of arguments as MoveWhile, forwarded to MoveStartWhile.
		/// </summary>
		public int MoveStartWhile([In, MarshalAs(UnmanagedType.Struct)] Object Cset, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Count)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Cset;
			Parameters[1] = Count;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("MoveStartWhile", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Same pair of arguments as MoveWhile, forwarded to MoveEndWhile.
		/// </summary>
		public int MoveEndWhile([In, MarshalAs(UnmanagedType.Struct)] Object Cset, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Count)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Cset;
			Parameters[1] = Count;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("MoveEndWhile", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Cset at index 0 and Count at index 1, forwarded to MoveUntil; the int result is returned
		/// unchanged.
		/// </summary>
		public int MoveUntil([In, MarshalAs(UnmanagedType.Struct)] Object Cset, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Count)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Cset;
			Parameters[1] = Count;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("MoveUntil", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Same shape as MoveUntil, forwarded to MoveStartUntil.
		/// </summary>
		public int MoveStartUntil([In, MarshalAs(UnmanagedType.Struct)] Object Cset, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Count)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Cset;
			Parameters[1] = Count;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("MoveStartUntil", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Same shape as MoveUntil, forwarded to MoveEndUntil.
		/// </summary>
		public int MoveEndUntil([In, MarshalAs(UnmanagedType.Struct)] Object Cset, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Count)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Cset;
			Parameters[1] = Count;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("MoveEndUntil", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes Cut with no arguments and discards the result.
		/// </summary>
		public void Cut()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("Cut", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes Copy with no arguments and discards the result.
		/// </summary>
		public void Copy()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes Paste with no arguments and discards the result.
		/// </summary>
		public void Paste()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("Paste", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Type is Optional and forwarded as the single argument; omitted, it travels as
		/// Missing.Value.
		/// </summary>
		public void InsertBreak([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Type)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = Type;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertBreak", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// The parameter named Range is an Optional object, not a Range wrapper, so it is placed in
		/// the array without unwrapping; inside this method that name refers to the parameter, not
		/// to the class.
		/// </summary>
		public void InsertFile([In, MarshalAs(UnmanagedType.Struct)] String FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Range, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ConfirmConversions, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Link, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Attachment)
		{
			Object[] Parameters = new Object[5];
			Parameters[0] = FileName;
			Parameters[1] = Range;
			Parameters[2] = ConfirmConversions;
			Parameters[3] = Link;
			Parameters[4] = Attachment;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertFile", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Sends the argument's inner object rather than the wrapper itself, so the target receives
		/// its own kind of object. A null argument throws NullReferenceException at Range.value
		/// before the try block, so it reaches the caller directly.
		/// </summary>
		public bool InStory([In, MarshalAs(UnmanagedType.Struct)] Range Range)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = Range.value;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InStory", BindingFlags.InvokeMethod, null, this.value, Parameters);
				// The result must be a boxed Boolean; any other type raises InvalidCastException
				// and null raises NullReferenceException.
				return (bool)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Same unwrapping and bool unboxing as InStory, forwarded to InRange; a null argument
		/// fails before the call is made.
		/// </summary>
		public bool InRange([In, MarshalAs(UnmanagedType.Struct)] Range Range)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = Range.value;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InRange", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (bool)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Unit and Count are Optional and forwarded in order; the int the target returns is handed
		/// back unchanged.
		/// </summary>
		public int Delete([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Unit, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Count)
		{
			Object[] Parameters = new Object[2];
			Parameters[0] = Unit;
			Parameters[1] = Count;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes WholeStory with no arguments and discards the result.
		/// </summary>
		public void WholeStory()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("WholeStory", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Unit is Optional; the target's result is unboxed as int.
		/// </summary>
		public int Expand([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Unit)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = Unit;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("Expand", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (int)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes InsertParagraph with no arguments and discards the result.
		/// </summary>
		public void InsertParagraph()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertParagraph", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes InsertParagraphAfter with no arguments; see InsertParagraphBefore for the
		/// matching call before the range.
		/// </summary>
		public void InsertParagraphAfter()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertParagraphAfter", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Fourteen Optional arguments in the same order as the first fourteen of ConvertToTable; a
		/// returned object is wrapped in a new Table and null passes through.
		/// </summary>
		public Table ConvertToTableOld([In, Optional, MarshalAs(UnmanagedType.Struct)] Object Separator, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object NumRows, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object NumColumns, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object InitialColumnWidth, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Format, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyBorders, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyShading, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyFont, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyColor, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyHeadingRows, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyLastRow, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyFirstColumn, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object ApplyLastColumn, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object AutoFit)
		{
			Object[] Parameters = new Object[14];
			Parameters[0] = Separator;
			Parameters[1] = NumRows;
			Parameters[2] = NumColumns;
			Parameters[3] = InitialColumnWidth;
			Parameters[4] = Format;
			Parameters[5] = ApplyBorders;
			Parameters[6] = ApplyShading;
			Parameters[7] = ApplyFont;
			Parameters[8] = ApplyColor;
			Parameters[9] = ApplyHeadingRows;
			Parameters[10] = ApplyLastRow;
			Parameters[11] = ApplyFirstColumn;
			Parameters[12] = ApplyLastColumn;
			Parameters[13] = AutoFit;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("ConvertToTableOld", BindingFlags.InvokeMethod, null, this.value, Parameters);
				if (returnValue != null)
				{
					return new Table(returnValue);
				}
				else
				{
					return null;
				}
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Three Optional arguments matching the first three of InsertDateTime, forwarded to
		/// InsertDateTimeOld.
		/// </summary>
		public void InsertDateTimeOld([In, Optional, MarshalAs(UnmanagedType.Struct)] Object DateTimeFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object InsertAsField, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object InsertAsFullWidth)
		{
			Object[] Parameters = new Object[3];
			Parameters[0] = DateTimeFormat;
			Parameters[1] = InsertAsField;
			Parameters[2] = InsertAsFullWidth;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertDateTimeOld", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// CharacterNumber is a required int boxed at index 0, followed by the Optional Font,
		/// Unicode and Bias; the parameter named Font here is an object, not the Font wrapper type.
		/// </summary>
		public void InsertSymbol([In, MarshalAs(UnmanagedType.Struct)] int CharacterNumber, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Font, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Unicode, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Bias)
		{
			Object[] Parameters = new Object[4];
			Parameters[0] = CharacterNumber;
			Parameters[1] = Font;
			Parameters[2] = Unicode;
			Parameters[3] = Bias;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertSymbol", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Same first five arguments as InsertCrossReference, with ReferenceKind again sent as int
		/// at index 1, forwarded to InsertCrossReference_2002.
		/// </summary>
		public void InsertCrossReference_2002([In, MarshalAs(UnmanagedType.Struct)] Object ReferenceType, [In, MarshalAs(UnmanagedType.Struct)] WdReferenceKind ReferenceKind, [In, MarshalAs(UnmanagedType.Struct)] Object ReferenceItem, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object InsertAsHyperlink, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object IncludePosition)
		{
			Object[] Parameters = new Object[5];
			Parameters[0] = ReferenceType;
			Parameters[1] = (int)ReferenceKind;
			Parameters[2] = ReferenceItem;
			Parameters[3] = InsertAsHyperlink;
			Parameters[4] = IncludePosition;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertCrossReference_2002", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Same first four arguments as InsertCaption without ExcludeLabel, forwarded to
		/// InsertCaptionXP.
		/// </summary>
		public void InsertCaptionXP([In, MarshalAs(UnmanagedType.Struct)] Object Label, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Title, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object TitleAutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Position)
		{
			Object[] Parameters = new Object[4];
			Parameters[0] = Label;
			Parameters[1] = Title;
			Parameters[2] = TitleAutoText;
			Parameters[3] = Position;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("InsertCaptionXP", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes CopyAsPicture with no arguments and discards the result.
		/// </summary>
		public void CopyAsPicture()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("CopyAsPicture", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Fourteen slots: indices 0 to 12 match Sort's first thirteen, and LanguageID sits at 13
		/// here instead of 18, since BidiSort through IgnoreHe are absent.
		/// </summary>
		public void SortOld([In, Optional, MarshalAs(UnmanagedType.Struct)] Object ExcludeHeader, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object FieldNumber, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortFieldType, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortOrder, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object FieldNumber2, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortFieldType2, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortOrder2, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object FieldNumber3, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortFieldType3, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortOrder3, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object SortColumn, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object Separator, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object CaseSensitive, [In, Optional, MarshalAs(UnmanagedType.Struct)] Object LanguageID)
		{
			Object[] Parameters = new Object[14];
			Parameters[0] = ExcludeHeader;
			Parameters[1] = FieldNumber;
			Parameters[2] = SortFieldType;
			Parameters[3] = SortOrder;
			Parameters[4] = FieldNumber2;
			Parameters[5] = SortFieldType2;
			Parameters[6] = SortOrder2;
			Parameters[7] = FieldNumber3;
			Parameters[8] = SortFieldType3;
			Parameters[9] = SortOrder3;
			Parameters[10] = SortColumn;
			Parameters[11] = Separator;
			Parameters[12] = CaseSensitive;
			Parameters[13] = LanguageID;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("SortOld", BindingFlags.InvokeMethod, null, this.value, Parameters);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes SortAscending with no arguments; no sort options can be passed through this
		/// wrapper.
		/// </summary>
		public void SortAscending()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("SortAscending", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Invokes SortDescending with no arguments, the counterpart of SortAscending.
		/// </summary>
		public void SortDescending()
		{
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("SortDescending", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Compares through the target because wrappers built by separate calls are always distinct
		/// .NET objects, so reference equality between two Range wrappers says nothing about their
		/// underlying ranges.
		/// </summary>
		public bool IsEqual([In, MarshalAs(UnmanagedType.Struct)] Range Range)
		{
			Object[] Parameters = new Object[1];
			Parameters[0] = Range.value;
			try
			{
				Object returnValue = this.value.GetType().InvokeMember("IsEqual", BindingFlags.InvokeMethod, null, this.value, Parameters);
				return (bool)returnValue;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Reads and writes the target's Text property by name using GetProperty and SetProperty
		/// rather than InvokeMethod.
		/// </summary>
		public String Text {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						// The cast requires a string; a non-string result raises
						// InvalidCastException, which is not a TargetInvocationException and so is
						// not unwrapped below.
						return (String)returnValue;
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			// Inside this accessor, value is the assigned string, while this.value remains the
			// wrapped target; that is why the field is qualified with this throughout the class.
			set {
				try
				{
					// The single-element array carries the new text; a null string is passed on
					// unchanged.
					Object returnValue = this.value.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// The getter wraps the returned object in a new Range; the setter sends the assigned
		/// wrapper's inner object.
		/// </summary>
		public Range FormattedText {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("FormattedText", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Range(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					// A null assignment throws NullReferenceException at value.value while
					// building the array; it occurs inside the try but is not caught, so it
					// reaches the caller as is.
					Object returnValue = this.value.GetType().InvokeMember("FormattedText", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Reads and writes the target's Start as an int; the setter boxes the given number without
		/// range checks.
		/// </summary>
		public int Start {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Start", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Start", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Same pattern as Start for the target's End; setting Start and End separately reaches the
		/// target as two independent writes.
		/// </summary>
		public int End {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("End", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("End", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// The getter wraps the result in a new Font; the setter unwraps the assigned Font to its
		/// inner object and fails with NullReferenceException on null.
		/// </summary>
		public Font Font {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Font(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Font", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; the target's Duplicate result is wrapped in a new Range, so this wrapper and
		/// the returned one each hold their own target object.
		/// </summary>
		public Range Duplicate {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Duplicate", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Range(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// The result is unboxed as int and then converted to WdStoryType; a number with no named
		/// member in the enum still converts without error.
		/// </summary>
		public WdStoryType StoryType {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("StoryType", BindingFlags.GetProperty, null, this.value, null);
					return (WdStoryType)(int) returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Each read queries the target again and builds a new Tables wrapper, so holding on to the
		/// result avoids repeated late-bound calls.
		/// </summary>
		public Tables Tables {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Tables", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Tables(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; a non-null result becomes a new Words wrapper, null stays null.
		/// </summary>
		public Words Words {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Words", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Words(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Same get-only wrapping pattern, producing a Sentences wrapper.
		/// </summary>
		public Sentences Sentences {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Sentences", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Sentences(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Same get-only wrapping pattern, producing a Characters wrapper.
		/// </summary>
		public Characters Characters {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Characters", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Characters(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; the target's Footnotes object is wrapped in a new Footnotes instance.
		/// </summary>
		public Footnotes Footnotes {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Footnotes", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Footnotes(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; the target's Endnotes object is wrapped in a new Endnotes instance.
		/// </summary>
		public Endnotes Endnotes {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Endnotes", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Endnotes(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; the target's Comments object is wrapped in a new Comments instance.
		/// </summary>
		public Comments Comments {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Comments", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Comments(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; the target's Cells object is wrapped in a new Cells instance, and any
		/// exception the target raises while producing it is passed on as is.
		/// </summary>
		public Cells Cells {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Cells(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Sections object.
		/// </summary>
		public Sections Sections {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Sections", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Sections(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Paragraphs object in a new Paragraphs instance on every
		/// read.
		/// </summary>
		public Paragraphs Paragraphs {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Paragraphs", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Paragraphs(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Unlike the collection getters above, Borders also has a setter, which sends the assigned
		/// wrapper's inner object and throws NullReferenceException on null.
		/// </summary>
		public Borders Borders {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Borders(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Borders", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; there is no setter for Shading, so changes must go through the returned
		/// wrapper.
		/// </summary>
		public Shading Shading {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Shading", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Shading(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// The getter wraps and the setter unwraps through the value field of TextRetrievalMode,
		/// the same round trip used for Font and Borders.
		/// </summary>
		public TextRetrievalMode TextRetrievalMode {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("TextRetrievalMode", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new TextRetrievalMode(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("TextRetrievalMode", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Fields object.
		/// </summary>
		public Fields Fields {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Fields", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Fields(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's FormFields object.
		/// </summary>
		public FormFields FormFields {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("FormFields", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new FormFields(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Frames object.
		/// </summary>
		public Frames Frames {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Frames", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Frames(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Read and write; the setter passes the inner object of the assigned ParagraphFormat, so
		/// assigning null fails before the target is reached.
		/// </summary>
		public ParagraphFormat ParagraphFormat {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ParagraphFormat", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new ParagraphFormat(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ParagraphFormat", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's ListFormat object.
		/// </summary>
		public ListFormat ListFormat {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ListFormat", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new ListFormat(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Bookmarks object.
		/// </summary>
		public Bookmarks Bookmarks {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Bookmarks", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Bookmarks(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Application object in a new Application instance.
		/// </summary>
		public Application Application {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Application(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the target's Creator unboxed as int, with no interpretation of the number.
		/// </summary>
		public int Creator {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the target's Parent as a raw object without any wrapper, so callers must know
		/// its type to use it.
		/// </summary>
		public Object Parent {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return returnValue;
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Exposed as int, not bool, so callers get whatever integer the target reports; the setter
		/// boxes the given int unchanged.
		/// </summary>
		public int Bold {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Bold", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Same int get and set pattern as Bold, forwarded to Italic.
		/// </summary>
		public int Italic {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Italic", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Italic", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// The getter unboxes as int and converts to WdUnderline; the setter sends the enum's int
		/// value, so the numbers, not the member names, are what the target sees.
		/// </summary>
		public WdUnderline Underline {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Underline", BindingFlags.GetProperty, null, this.value, null);
					return (WdUnderline)(int) returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Underline", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Same enum round trip as Underline, for EmphasisMark.
		/// </summary>
		public WdEmphasisMark EmphasisMark {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("EmphasisMark", BindingFlags.GetProperty, null, this.value, null);
					return (WdEmphasisMark)(int) returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("EmphasisMark", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// The getter needs a boxed Boolean from the target; the setter boxes the given bool.
		/// </summary>
		public bool DisableCharacterSpaceGrid {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("DisableCharacterSpaceGrid", BindingFlags.GetProperty, null, this.value, null);
					return (bool)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("DisableCharacterSpaceGrid", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Revisions object.
		/// </summary>
		public Revisions Revisions {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Revisions", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Revisions(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Set-only alternative to the Style setter: it writes the same target property, Style, but
		/// passes the assigned object as is instead of unwrapping a Style wrapper, so values that
		/// are not Style wrappers can be assigned. Reading goes through Style.
		/// </summary>
		public Object PredefinedStyle {
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Style", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// The getter wraps the target's Style in a new Style wrapper; the setter sends the
		/// assigned wrapper's inner object and throws NullReferenceException on null.
		/// </summary>
		public Style Style {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Style", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Style(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Style", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; the target's StoryLength unboxed as int.
		/// </summary>
		public int StoryLength {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("StoryLength", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Enum round trip: unboxed as int and converted on read, sent as int on write; undefined
		/// numbers convert without error.
		/// </summary>
		public WdLanguageID LanguageID {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("LanguageID", BindingFlags.GetProperty, null, this.value, null);
					return (WdLanguageID)(int) returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("LanguageID", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's SynonymInfo object.
		/// </summary>
		public SynonymInfo SynonymInfo {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("SynonymInfo", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new SynonymInfo(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Hyperlinks object.
		/// </summary>
		public Hyperlinks Hyperlinks {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Hyperlinks", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Hyperlinks(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's ListParagraphs object.
		/// </summary>
		public ListParagraphs ListParagraphs {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ListParagraphs", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new ListParagraphs(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Subdocuments object.
		/// </summary>
		public Subdocuments Subdocuments {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Subdocuments", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Subdocuments(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Boolean get and set forwarded to GrammarChecked; the getter requires a boxed Boolean.
		/// </summary>
		public bool GrammarChecked {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("GrammarChecked", BindingFlags.GetProperty, null, this.value, null);
					return (bool)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("GrammarChecked", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Boolean get and set forwarded to SpellingChecked, with the same unboxing rule as
		/// GrammarChecked.
		/// </summary>
		public bool SpellingChecked {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("SpellingChecked", BindingFlags.GetProperty, null, this.value, null);
					return (bool)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("SpellingChecked", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Enum round trip for HighlightColorIndex through its int value in both directions.
		/// </summary>
		public WdColorIndex HighlightColorIndex {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("HighlightColorIndex", BindingFlags.GetProperty, null, this.value, null);
					return (WdColorIndex)(int) returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("HighlightColorIndex", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Columns object.
		/// </summary>
		public Columns Columns {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Columns", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Columns(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Rows object.
		/// </summary>
		public Rows Rows {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Rows", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Rows(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Exposed as int, not bool; the number the target returns is handed back without
		/// interpretation.
		/// </summary>
		public int CanEdit {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("CanEdit", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Same int pattern as CanEdit, forwarded to CanPaste.
		/// </summary>
		public int CanPaste {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("CanPaste", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; the result must be a boxed Boolean.
		/// </summary>
		public bool IsEndOfRowMark {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("IsEndOfRowMark", BindingFlags.GetProperty, null, this.value, null);
					return (bool)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; the target's BookmarkID unboxed as int.
		/// </summary>
		public int BookmarkID {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("BookmarkID", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; the target's PreviousBookmarkID unboxed as int.
		/// </summary>
		public int PreviousBookmarkID {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("PreviousBookmarkID", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Each read builds a new Find wrapper; settings applied through one wrapper act on the
		/// target's object, so they are visible through a later wrapper only if the target returns
		/// the same object.
		/// </summary>
		public Find Find {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Find", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Find(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Read and write; the setter unwraps the assigned PageSetup to its inner object.
		/// </summary>
		public PageSetup PageSetup {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("PageSetup", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new PageSetup(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("PageSetup", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's ShapeRange object.
		/// </summary>
		public ShapeRange ShapeRange {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ShapeRange", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new ShapeRange(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Enum round trip for Case, reading through int and writing the enum's int value.
		/// </summary>
		public WdCharacterCase Case {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Case", BindingFlags.GetProperty, null, this.value, null);
					return (WdCharacterCase)(int) returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Case", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's ReadabilityStatistics object.
		/// </summary>
		public ReadabilityStatistics ReadabilityStatistics {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ReadabilityStatistics", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new ReadabilityStatistics(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Wraps the result in ProofreadingErrors; SpellingErrors below uses the same wrapper type
		/// and differs only in the target property it reads.
		/// </summary>
		public ProofreadingErrors GrammaticalErrors {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("GrammaticalErrors", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new ProofreadingErrors(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Same wrapper type as GrammaticalErrors, read from the target's SpellingErrors property.
		/// </summary>
		public ProofreadingErrors SpellingErrors {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("SpellingErrors", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new ProofreadingErrors(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Enum round trip for Orientation through its int value.
		/// </summary>
		public WdTextOrientation Orientation {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Orientation", BindingFlags.GetProperty, null, this.value, null);
					return (WdTextOrientation)(int) returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Orientation", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's InlineShapes object.
		/// </summary>
		public InlineShapes InlineShapes {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("InlineShapes", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new InlineShapes(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// If the target returns null, callers get null rather than a wrapper, so a loop that
		/// follows NextStoryRange must test for null before the next step.
		/// </summary>
		public Range NextStoryRange {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("NextStoryRange", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Range(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Enum round trip like LanguageID, forwarded to LanguageIDFarEast.
		/// </summary>
		public WdLanguageID LanguageIDFarEast {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("LanguageIDFarEast", BindingFlags.GetProperty, null, this.value, null);
					return (WdLanguageID)(int) returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("LanguageIDFarEast", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Enum round trip like LanguageID, forwarded to LanguageIDOther.
		/// </summary>
		public WdLanguageID LanguageIDOther {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("LanguageIDOther", BindingFlags.GetProperty, null, this.value, null);
					return (WdLanguageID)(int) returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("LanguageIDOther", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Boolean get and set forwarded to LanguageDetected.
		/// </summary>
		public bool LanguageDetected {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("LanguageDetected", BindingFlags.GetProperty, null, this.value, null);
					return (bool)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("LanguageDetected", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// The getter needs a boxed float exactly, as in Calculate; the setter boxes the given
		/// float.
		/// </summary>
		public float FitTextWidth {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("FitTextWidth", BindingFlags.GetProperty, null, this.value, null);
					return (float)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("FitTextWidth", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Enum round trip for HorizontalInVertical through its int value.
		/// </summary>
		public WdHorizontalInVerticalType HorizontalInVertical {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("HorizontalInVertical", BindingFlags.GetProperty, null, this.value, null);
					return (WdHorizontalInVerticalType)(int) returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("HorizontalInVertical", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Enum round trip for TwoLinesInOne through its int value.
		/// </summary>
		public WdTwoLinesInOneType TwoLinesInOne {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("TwoLinesInOne", BindingFlags.GetProperty, null, this.value, null);
					return (WdTwoLinesInOneType)(int) returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("TwoLinesInOne", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Boolean get and set forwarded to CombineCharacters.
		/// </summary>
		public bool CombineCharacters {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("CombineCharacters", BindingFlags.GetProperty, null, this.value, null);
					return (bool)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("CombineCharacters", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Exposed as int; the setter boxes the given number unchanged.
		/// </summary>
		public int NoProofing {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("NoProofing", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("NoProofing", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Reads TopLevelTables but returns the same Tables wrapper type as the Tables property;
		/// only the target property differs.
		/// </summary>
		public Tables TopLevelTables {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("TopLevelTables", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Tables(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Not wrapped: the result is cast straight to Microsoft.Office.Core.Scripts, and an object
		/// that cannot be cast raises InvalidCastException outside the unwrapping catch.
		/// </summary>
		public Microsoft.Office.Core.Scripts Scripts {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Scripts", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return (Microsoft.Office.Core.Scripts)returnValue;
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Enum round trip for CharacterWidth through its int value.
		/// </summary>
		public WdCharacterWidth CharacterWidth {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("CharacterWidth", BindingFlags.GetProperty, null, this.value, null);
					return (WdCharacterWidth)(int) returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("CharacterWidth", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Enum round trip for Kana through its int value.
		/// </summary>
		public WdKana Kana {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Kana", BindingFlags.GetProperty, null, this.value, null);
					return (WdKana)(int) returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Kana", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Same int get and set as Bold, forwarded to BoldBi.
		/// </summary>
		public int BoldBi {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("BoldBi", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("BoldBi", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Same int get and set as Italic, forwarded to ItalicBi.
		/// </summary>
		public int ItalicBi {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ItalicBi", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ItalicBi", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// String get and set; the getter's cast fails with InvalidCastException on a non-string,
		/// and the setter passes null through unchanged.
		/// </summary>
		public String ID {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ID", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return (String)returnValue;
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ID", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's HTMLDivisions object.
		/// </summary>
		public HTMLDivisions HTMLDivisions {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("HTMLDivisions", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new HTMLDivisions(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's SmartTags object.
		/// </summary>
		public SmartTags SmartTags {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("SmartTags", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new SmartTags(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Boolean get and set forwarded to ShowAll.
		/// </summary>
		public bool ShowAll {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ShowAll", BindingFlags.GetProperty, null, this.value, null);
					return (bool)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ShowAll", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Document in a new Document instance on each read.
		/// </summary>
		public Document Document {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Document", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Document(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's FootnoteOptions object.
		/// </summary>
		public FootnoteOptions FootnoteOptions {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("FootnoteOptions", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new FootnoteOptions(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's EndnoteOptions object.
		/// </summary>
		public EndnoteOptions EndnoteOptions {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("EndnoteOptions", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new EndnoteOptions(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's XMLNodes object.
		/// </summary>
		public XMLNodes XMLNodes {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("XMLNodes", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new XMLNodes(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; a null result, when the target returns one, is passed on as null instead of an
		/// XMLNode wrapper.
		/// </summary>
		public XMLNode XMLParentNode {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("XMLParentNode", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new XMLNode(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Editors object.
		/// </summary>
		public Editors Editors {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Editors", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Editors(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returned as a raw object without conversion; callers must cast it to whatever type the
		/// target supplies.
		/// </summary>
		public Object EnhMetaFileBits {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("EnhMetaFileBits", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return returnValue;
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's OMaths object.
		/// </summary>
		public OMaths OMaths {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("OMaths", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new OMaths(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Returned as a raw object, unlike the Style property, which wraps its result;
		/// ParagraphStyle, ListStyle and TableStyle below follow the same raw pattern.
		/// </summary>
		public Object CharacterStyle {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("CharacterStyle", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return returnValue;
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Raw object from the target's ParagraphStyle, with no wrapper.
		/// </summary>
		public Object ParagraphStyle {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ParagraphStyle", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return returnValue;
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Raw object from the target's ListStyle, with no wrapper.
		/// </summary>
		public Object ListStyle {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ListStyle", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return returnValue;
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Raw object from the target's TableStyle, with no wrapper.
		/// </summary>
		public Object TableStyle {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("TableStyle", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return returnValue;
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's ContentControls object.
		/// </summary>
		public ContentControls ContentControls {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ContentControls", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new ContentControls(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only string; a non-string result raises InvalidCastException at the cast.
		/// </summary>
		public String WordOpenXML {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("WordOpenXML", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return (String)returnValue;
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; a null result is returned as null instead of a ContentControl wrapper.
		/// </summary>
		public ContentControl ParentContentControl {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("ParentContentControl", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new ContentControl(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Reads the target property Locks and wraps it in CoAuthLocks; the property name here and
		/// the wrapper's name differ.
		/// </summary>
		public CoAuthLocks Locks {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Locks", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new CoAuthLocks(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Reads the target property Updates and wraps it in CoAuthUpdates.
		/// </summary>
		public CoAuthUpdates Updates {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Updates", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new CoAuthUpdates(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; wraps the target's Conflicts object.
		/// </summary>
		public Conflicts Conflicts {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("Conflicts", BindingFlags.GetProperty, null, this.value, null);
					if (returnValue != null)
					{
						return new Conflicts(returnValue);
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Get-only; exposed as int and returned without interpretation, so callers get the
		/// target's number as is.
		/// </summary>
		public int TextVisibleOnScreen {
			get {
				try
				{
					Object returnValue = this.value.GetType().InvokeMember("TextVisibleOnScreen", BindingFlags.GetProperty, null, this.value, null);
					return (int)returnValue;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
	}
}
