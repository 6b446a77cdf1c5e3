/*
 * Wraps one late-bound selection object and exposes its methods and properties as typed C#
 * members. Each member calls Type.InvokeMember on the object held in value, naming the target
 * member by a string. Arguments are packed into an object array, or null when there are none, and
 * enum arguments are converted to int first. Results come back as object: value types are unboxed,
 * strings are cast, other objects are wrapped in a matching wrapper class, and null stays null. A
 * TargetInvocationException is unwrapped so callers see the exception the target raised, and every
 * member reads value, so the constructor must have set it.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
	#pragma warning disable 1591
	
	/// <summary>
	/// Holds no state besides value and caches nothing, so every property read and every method
	/// call is a fresh late-bound call on the same underlying object. Two Selection instances built
	/// around one object act on that one object.
	/// </summary>
	public class Selection
	{
		/// <summary>
		/// The wrapped object that all members act on. Being internal, it can be read directly from
		/// elsewhere in the assembly, the same way this class reads the value member of the Range,
		/// Font, Style and other wrappers it passes on.
		/// </summary>
		internal object value;
		
		/// <summary>
		/// Stores the reference exactly as given, with no check. If it is null, nothing fails here;
		/// the first member call fails instead, when GetType is called on it.
		/// </summary>
		public Selection(object value)
		{
			this.value = value;
		}
		
			
		/// <summary>
		/// Returns the same reference the constructor received, so a caller can reach members this
		/// wrapper does not expose. Calls made on it directly do not get the exception unwrapping
		/// done here.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return this.value; } }
	
		/// <summary>
		/// Passes null as the argument array, which InvokeMember treats as a call with no
		/// arguments; every parameterless method below uses the same form.
		/// </summary>
		public void CopyFormat()
		{
			try
			{
				// The member name is a plain string resolved at run time, so a misspelling
				// compiles and fails only when this line runs. For a managed target, a missing
				// member raises MissingMethodException directly, which the catch below does not
				// handle.
				this.value.GetType().InvokeMember( "CopyFormat" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				// Rethrows the exception the invoked member raised, so callers catch that type
				// rather than the reflection wrapper. Exceptions that are not
				// TargetInvocationException, such as binding failures, skip this catch and
				// propagate unchanged.
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// This wrapper keeps nothing between CopyFormat and PasteFormat; whatever passes from one
		/// to the other lives in the wrapped object or beyond it, not in this class.
		/// </summary>
		public void PasteFormat()
		{
			try
			{
				this.value.GetType().InvokeMember( "PasteFormat" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Any value the target member returns is dropped, because the result of InvokeMember is
		/// not read in a void wrapper like this one.
		/// </summary>
		public void TypeParagraph()
		{
			try
			{
				this.value.GetType().InvokeMember( "TypeParagraph" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Same shape as TypeParagraph: no arguments and no result, with only the member name
		/// string changed.
		/// </summary>
		public void TypeBackspace()
		{
			try
			{
				this.value.GetType().InvokeMember( "TypeBackspace" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Returns nothing, so it gives no sign of whether a move took place; a caller that needs
		/// to know can compare Start or End before and after.
		/// </summary>
		public void NextSubdocument()
		{
			try
			{
				this.value.GetType().InvokeMember( "NextSubdocument" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Mirrors NextSubdocument with the other member name; like every call here, the two share
		/// no state inside this class.
		/// </summary>
		public void PreviousSubdocument()
		{
			try
			{
				this.value.GetType().InvokeMember( "PreviousSubdocument" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Has no parameters and no return value; any effect is visible only by reading properties
		/// such as Start, End or Type afterwards.
		/// </summary>
		public void SelectColumn()
		{
			try
			{
				this.value.GetType().InvokeMember( "SelectColumn" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// SelectCurrentFont through SelectCurrentColor are built the same way and differ only in
		/// the name string, so adding a similar call means copying one block and changing just that
		/// string.
		/// </summary>
		public void SelectCurrentFont()
		{
			try
			{
				this.value.GetType().InvokeMember( "SelectCurrentFont" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void SelectCurrentAlignment()
		{
			try
			{
				this.value.GetType().InvokeMember( "SelectCurrentAlignment" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void SelectCurrentSpacing()
		{
			try
			{
				this.value.GetType().InvokeMember( "SelectCurrentSpacing" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void SelectCurrentIndent()
		{
			try
			{
				this.value.GetType().InvokeMember( "SelectCurrentIndent" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void SelectCurrentTabs()
		{
			try
			{
				this.value.GetType().InvokeMember( "SelectCurrentTabs" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void SelectCurrentColor()
		{
			try
			{
				this.value.GetType().InvokeMember( "SelectCurrentColor" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Returns void even though the target may produce an object; nothing is wrapped or handed
		/// back to the caller.
		/// </summary>
		public void CreateTextbox()
		{
			try
			{
				this.value.GetType().InvokeMember( "CreateTextbox" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Parameterless; the wrapped object decides what is selected, and this wrapper keeps no
		/// copy of the old position.
		/// </summary>
		public void WholeStory()
		{
			try
			{
				this.value.GetType().InvokeMember( "WholeStory" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void SelectRow()
		{
			try
			{
				this.value.GetType().InvokeMember( "SelectRow" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// No arguments are sent, so any choice of where the split happens is left to the state of
		/// the wrapped object when called.
		/// </summary>
		public void SplitTable()
		{
			try
			{
				this.value.GetType().InvokeMember( "SplitTable" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// NumRows is forwarded as given, whatever the caller or the compiler supplied for the
		/// optional object parameter, with no checking or conversion.
		/// </summary>
		public void InsertRows([In][Optional][MarshalAs(UnmanagedType.Struct)] object NumRows)
		{
			// The target binds arguments by position in this array, not by the C# parameter name,
			// so array order must match the target member's parameter order.
			var paramaters = new object[] { NumRows };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertRows" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void InsertColumns()
		{
			try
			{
				this.value.GetType().InvokeMember( "InsertColumns" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Sends two arguments in the order Formula, NumberFormat; swapping them in the array would
		/// hand each value to the other's parameter.
		/// </summary>
		public void InsertFormula([In][Optional][MarshalAs(UnmanagedType.Struct)] object Formula,[In][Optional][MarshalAs(UnmanagedType.Struct)] object NumberFormat)
		{
			var paramaters = new object[] { Formula, NumberFormat };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertFormula" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Wraps a non-null result as Revision. A new wrapper is built on every call, so results of
		/// separate calls are different wrapper instances even when they wrap the same revision.
		/// </summary>
		public Revision NextRevision([In][Optional][MarshalAs(UnmanagedType.Struct)] object Wrap)
		{
			var paramaters = new object[] { Wrap };
			
			try
			{
				var temp = this.value.GetType().InvokeMember( "NextRevision" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
				
				// Wrapping only non-null results keeps null meaning null: callers test the
				// returned Revision for null instead of getting a wrapper around nothing.
				if (temp != null)
				{
					return new Revision(temp);
				}
				
				// Reached when InvokeMember returned null; the exception path never gets here.
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Same argument and result handling as NextRevision, sending the one Wrap value to
		/// PreviousRevision instead.
		/// </summary>
		public Revision PreviousRevision([In][Optional][MarshalAs(UnmanagedType.Struct)] object Wrap)
		{
			var paramaters = new object[] { Wrap };
			
			try
			{
				var temp = this.value.GetType().InvokeMember( "PreviousRevision" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
				
				if (temp != null)
				{
					return new Revision(temp);
				}
				
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Parameterless; whatever it pastes comes from outside this wrapper, which passes nothing
		/// to it.
		/// </summary>
		public void PasteAsNestedTable()
		{
			try
			{
				this.value.GetType().InvokeMember( "PasteAsNestedTable" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Name and StyleName are typed string and carry no Optional attribute, unlike most
		/// parameters here, so callers must pass both. A null string is still placed in the array
		/// as null.
		/// </summary>
		public AutoTextEntry CreateAutoTextEntry([In][MarshalAs(UnmanagedType.Struct)] string Name,[In][MarshalAs(UnmanagedType.Struct)] string StyleName)
		{
			var paramaters = new object[] { Name, StyleName };
			
			try
			{
				var temp = this.value.GetType().InvokeMember( "CreateAutoTextEntry" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
				
				if (temp != null)
				{
					// Only a non-null result is wrapped, here as AutoTextEntry; the wrapper holds
					// the returned object and nothing else from this call.
					return new AutoTextEntry(temp);
				}
				
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Takes nothing and returns nothing; the outcome can only be read back through a separate
		/// property call such as LanguageDetected or LanguageID.
		/// </summary>
		public void DetectLanguage()
		{
			try
			{
				this.value.GetType().InvokeMember( "DetectLanguage" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void SelectCell()
		{
			try
			{
				this.value.GetType().InvokeMember( "SelectCell" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Takes the same single NumRows argument as InsertRows and InsertRowsAbove; the three
		/// differ only in the member name they invoke.
		/// </summary>
		public void InsertRowsBelow([In][Optional][MarshalAs(UnmanagedType.Struct)] object NumRows)
		{
			var paramaters = new object[] { NumRows };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertRowsBelow" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Unlike the row inserters, takes no count at all, so the argument array is null.
		/// </summary>
		public void InsertColumnsRight()
		{
			try
			{
				this.value.GetType().InvokeMember( "InsertColumnsRight" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void InsertRowsAbove([In][Optional][MarshalAs(UnmanagedType.Struct)] object NumRows)
		{
			var paramaters = new object[] { NumRows };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertRowsAbove" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// RtlRun through LtrPara are six parameterless calls with identical structure, each
		/// invoking a different member name and returning nothing.
		/// </summary>
		public void RtlRun()
		{
			try
			{
				this.value.GetType().InvokeMember( "RtlRun" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void LtrRun()
		{
			try
			{
				this.value.GetType().InvokeMember( "LtrRun" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void BoldRun()
		{
			try
			{
				this.value.GetType().InvokeMember( "BoldRun" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void ItalicRun()
		{
			try
			{
				this.value.GetType().InvokeMember( "ItalicRun" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void RtlPara()
		{
			try
			{
				this.value.GetType().InvokeMember( "RtlPara" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void LtrPara()
		{
			try
			{
				this.value.GetType().InvokeMember( "LtrPara" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Forwards five arguments in the order DateTimeFormat, InsertAsField, InsertAsFullWidth,
		/// DateLanguage, CalendarType; InsertDateTimeOld below sends only the first three.
		/// </summary>
		public void InsertDateTime([In][Optional][MarshalAs(UnmanagedType.Struct)] object DateTimeFormat,[In][Optional][MarshalAs(UnmanagedType.Struct)] object InsertAsField,[In][Optional][MarshalAs(UnmanagedType.Struct)] object InsertAsFullWidth,[In][Optional][MarshalAs(UnmanagedType.Struct)] object DateLanguage,[In][Optional][MarshalAs(UnmanagedType.Struct)] object CalendarType)
		{
			var paramaters = new object[] { DateTimeFormat, InsertAsField, InsertAsFullWidth, DateLanguage, CalendarType };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertDateTime" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Sends 19 arguments. Compared with Sort it lacks the three SubFieldNumber values at the
		/// end; compared with SortOld it adds BidiSort and the four Ignore flags between
		/// CaseSensitive and LanguageID.
		/// </summary>
		public void Sort2000([In][Optional][MarshalAs(UnmanagedType.Struct)] object ExcludeHeader,[In][Optional][MarshalAs(UnmanagedType.Struct)] object FieldNumber,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortFieldType,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortOrder,[In][Optional][MarshalAs(UnmanagedType.Struct)] object FieldNumber2,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortFieldType2,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortOrder2,[In][Optional][MarshalAs(UnmanagedType.Struct)] object FieldNumber3,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortFieldType3,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortOrder3,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortColumn,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Separator,[In][Optional][MarshalAs(UnmanagedType.Struct)] object CaseSensitive,[In][Optional][MarshalAs(UnmanagedType.Struct)] object BidiSort,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreThe,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreKashida,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreDiacritics,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreHe,[In][Optional][MarshalAs(UnmanagedType.Struct)] object LanguageID)
		{
			// Every slot counts: leaving out FieldNumber2, for example, would move SortFieldType2
			// into the slot for FieldNumber2 and shift every later value one position early.
			var paramaters = new object[] { ExcludeHeader, FieldNumber, SortFieldType, SortOrder, FieldNumber2, SortFieldType2, SortOrder2, FieldNumber3, SortFieldType3, SortOrder3, SortColumn, Separator, CaseSensitive, BidiSort, IgnoreThe, IgnoreKashida, IgnoreDiacritics, IgnoreHe, LanguageID };
			
			try
			{
				this.value.GetType().InvokeMember( "Sort2000" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Sends 16 arguments and wraps a non-null result as Table. ConvertToTableOld takes the
		/// first 14 of them, ending at AutoFit, without AutoFitBehavior and DefaultTableBehavior.
		/// </summary>
		public Table ConvertToTable([In][Optional][MarshalAs(UnmanagedType.Struct)] object Separator,[In][Optional][MarshalAs(UnmanagedType.Struct)] object NumRows,[In][Optional][MarshalAs(UnmanagedType.Struct)] object NumColumns,[In][Optional][MarshalAs(UnmanagedType.Struct)] object InitialColumnWidth,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Format,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyBorders,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyShading,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyFont,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyColor,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyHeadingRows,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyLastRow,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyFirstColumn,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyLastColumn,[In][Optional][MarshalAs(UnmanagedType.Struct)] object AutoFit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object AutoFitBehavior,[In][Optional][MarshalAs(UnmanagedType.Struct)] object DefaultTableBehavior)
		{
			var paramaters = new object[] { Separator, NumRows, NumColumns, InitialColumnWidth, Format, ApplyBorders, ApplyShading, ApplyFont, ApplyColor, ApplyHeadingRows, ApplyLastRow, ApplyFirstColumn, ApplyLastColumn, AutoFit, AutoFitBehavior, DefaultTableBehavior };
			
			try
			{
				// The result is read into temp because this method returns the converted table,
				// unlike the void inserters around it.
				var temp = this.value.GetType().InvokeMember( "ConvertToTable" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
				
				if (temp != null)
				{
					return new Table(temp);
				}
				
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// One parameterless call; the more specific Clear methods further down each invoke their
		/// own member rather than this one.
		/// </summary>
		public void ClearFormatting()
		{
			try
			{
				this.value.GetType().InvokeMember( "ClearFormatting" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void PasteAppendTable()
		{
			try
			{
				this.value.GetType().InvokeMember( "PasteAppendTable" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Parameterless toggle; this wrapper keeps no record of the previous state, so calling it
		/// twice relies on the target to undo the first call.
		/// </summary>
		public void ToggleCharacterCode()
		{
			try
			{
				this.value.GetType().InvokeMember( "ToggleCharacterCode" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Takes a typed enum instead of object, so only values of that enum type can be passed
		/// from C#.
		/// </summary>
		public void PasteAndFormat([In][MarshalAs(UnmanagedType.Struct)] WdRecoveryType Type)
		{
			// The cast sends a boxed Int32: an enum member defined as 3 travels as the integer 3,
			// and the target never sees the enum type itself.
			var paramaters = new object[] { (int)Type };
			
			try
			{
				this.value.GetType().InvokeMember( "PasteAndFormat" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// All three bools are required, since none is marked Optional; each is boxed as
		/// System.Boolean in the order LinkedToExcel, WordFormatting, RTF.
		/// </summary>
		public void PasteExcelTable([In][MarshalAs(UnmanagedType.Struct)] bool LinkedToExcel,[In][MarshalAs(UnmanagedType.Struct)] bool WordFormatting,[In][MarshalAs(UnmanagedType.Struct)] bool RTF)
		{
			var paramaters = new object[] { LinkedToExcel, WordFormatting, RTF };
			
			try
			{
				this.value.GetType().InvokeMember( "PasteExcelTable" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// No arguments and no result; the change is only visible through later reads of the
		/// selection's properties.
		/// </summary>
		public void ShrinkDiscontiguousSelection()
		{
			try
			{
				this.value.GetType().InvokeMember( "ShrinkDiscontiguousSelection" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void InsertStyleSeparator()
		{
			try
			{
				this.value.GetType().InvokeMember( "InsertStyleSeparator" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// The longest argument list in the class: 22 values, made up of Sort2000's 19 followed by
		/// SubFieldNumber, SubFieldNumber2 and SubFieldNumber3.
		/// </summary>
		public void Sort([In][Optional][MarshalAs(UnmanagedType.Struct)] object ExcludeHeader,[In][Optional][MarshalAs(UnmanagedType.Struct)] object FieldNumber,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortFieldType,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortOrder,[In][Optional][MarshalAs(UnmanagedType.Struct)] object FieldNumber2,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortFieldType2,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortOrder2,[In][Optional][MarshalAs(UnmanagedType.Struct)] object FieldNumber3,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortFieldType3,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortOrder3,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortColumn,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Separator,[In][Optional][MarshalAs(UnmanagedType.Struct)] object CaseSensitive,[In][Optional][MarshalAs(UnmanagedType.Struct)] object BidiSort,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreThe,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreKashida,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreDiacritics,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreHe,[In][Optional][MarshalAs(UnmanagedType.Struct)] object LanguageID,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SubFieldNumber,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SubFieldNumber2,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SubFieldNumber3)
		{
			var paramaters = new object[] { ExcludeHeader, FieldNumber, SortFieldType, SortOrder, FieldNumber2, SortFieldType2, SortOrder2, FieldNumber3, SortFieldType3, SortOrder3, SortColumn, Separator, CaseSensitive, BidiSort, IgnoreThe, IgnoreKashida, IgnoreDiacritics, IgnoreHe, LanguageID, SubFieldNumber, SubFieldNumber2, SubFieldNumber3 };
			
			try
			{
				this.value.GetType().InvokeMember( "Sort" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// A non-null result is wrapped as Range, not Selection, so the caller gets a separate
		/// object and this wrapper still refers to its own value.
		/// </summary>
		public Range GoToEditableRange([In][Optional][MarshalAs(UnmanagedType.Struct)] object EditorID)
		{
			var paramaters = new object[] { EditorID };
			
			try
			{
				var temp = this.value.GetType().InvokeMember( "GoToEditableRange" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
				
				if (temp != null)
				{
					return new Range(temp);
				}
				
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// XML is a required string and Transform an optional object; both go into the array as
		/// given, in that order.
		/// </summary>
		public void InsertXML([In][MarshalAs(UnmanagedType.Struct)] string XML,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Transform)
		{
			var paramaters = new object[] { XML, Transform };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertXML" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Label is required because it has no Optional attribute, while the four after it are
		/// optional. InsertCaptionXP below takes the same first four but no ExcludeLabel.
		/// </summary>
		public void InsertCaption([In][MarshalAs(UnmanagedType.Struct)] object Label,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Title,[In][Optional][MarshalAs(UnmanagedType.Struct)] object TitleAutoText,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Position,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ExcludeLabel)
		{
			var paramaters = new object[] { Label, Title, TitleAutoText, Position, ExcludeLabel };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertCaption" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// ReferenceKind is the only enum among the seven arguments and the only one converted, to
		/// int; the other six are forwarded as given.
		/// </summary>
		public void InsertCrossReference([In][MarshalAs(UnmanagedType.Struct)] object ReferenceType,[In][MarshalAs(UnmanagedType.Struct)] WdReferenceKind ReferenceKind,[In][MarshalAs(UnmanagedType.Struct)] object ReferenceItem,[In][Optional][MarshalAs(UnmanagedType.Struct)] object InsertAsHyperlink,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IncludePosition,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SeparateNumbers,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SeparatorString)
		{
			var paramaters = new object[] { ReferenceType, (int)ReferenceKind, ReferenceItem, InsertAsHyperlink, IncludePosition, SeparateNumbers, SeparatorString };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertCrossReference" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// ClearParagraphStyle and the other Clear methods after it each invoke their own member by
		/// name; none calls another, so each kind of clearing needs its own call.
		/// </summary>
		public void ClearParagraphStyle()
		{
			try
			{
				this.value.GetType().InvokeMember( "ClearParagraphStyle" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void ClearCharacterAllFormatting()
		{
			try
			{
				this.value.GetType().InvokeMember( "ClearCharacterAllFormatting" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void ClearCharacterStyle()
		{
			try
			{
				this.value.GetType().InvokeMember( "ClearCharacterStyle" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void ClearCharacterDirectFormatting()
		{
			try
			{
				this.value.GetType().InvokeMember( "ClearCharacterDirectFormatting" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// ReadingModeGrowFont and ReadingModeShrinkFont take no arguments, so how much the size
		/// changes by is left wholly to the target.
		/// </summary>
		public void ReadingModeGrowFont()
		{
			try
			{
				this.value.GetType().InvokeMember( "ReadingModeGrowFont" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void ReadingModeShrinkFont()
		{
			try
			{
				this.value.GetType().InvokeMember( "ReadingModeShrinkFont" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void ClearParagraphAllFormatting()
		{
			try
			{
				this.value.GetType().InvokeMember( "ClearParagraphAllFormatting" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void ClearParagraphDirectFormatting()
		{
			try
			{
				this.value.GetType().InvokeMember( "ClearParagraphDirectFormatting" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Parameterless; the target decides where the new page goes based on the current state of
		/// the wrapped object.
		/// </summary>
		public void InsertNewPage()
		{
			try
			{
				this.value.GetType().InvokeMember( "InsertNewPage" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Nine arguments: SortFieldType and SortOrder, then CaseSensitive through LanguageID as in
		/// Sort. It has no ExcludeHeader, FieldNumber, SortColumn or Separator.
		/// </summary>
		public void SortByHeadings([In][Optional][MarshalAs(UnmanagedType.Struct)] object SortFieldType,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortOrder,[In][Optional][MarshalAs(UnmanagedType.Struct)] object CaseSensitive,[In][Optional][MarshalAs(UnmanagedType.Struct)] object BidiSort,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreThe,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreKashida,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreDiacritics,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreHe,[In][Optional][MarshalAs(UnmanagedType.Struct)] object LanguageID)
		{
			var paramaters = new object[] { SortFieldType, SortOrder, CaseSensitive, BidiSort, IgnoreThe, IgnoreKashida, IgnoreDiacritics, IgnoreHe, LanguageID };
			
			try
			{
				this.value.GetType().InvokeMember( "SortByHeadings" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Invokes Select on the wrapped object itself; value stays the same reference afterwards,
		/// so this wrapper goes on pointing at the same object.
		/// </summary>
		public void Select()
		{
			try
			{
				this.value.GetType().InvokeMember( "Select" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Start and End are required ints, boxed in that order. The same positions can be read
		/// back afterwards through the Start and End properties.
		/// </summary>
		public void SetRange([In][MarshalAs(UnmanagedType.Struct)] int Start,[In][MarshalAs(UnmanagedType.Struct)] int End)
		{
			var paramaters = new object[] { Start, End };
			
			try
			{
				this.value.GetType().InvokeMember( "SetRange" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Direction is forwarded as given; leaving it out means the target falls back on its own
		/// default, as this method adds none.
		/// </summary>
		public void Collapse([In][Optional][MarshalAs(UnmanagedType.Struct)] object Direction)
		{
			var paramaters = new object[] { Direction };
			
			try
			{
				this.value.GetType().InvokeMember( "Collapse" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Text is boxed as a string; a null reference goes into the array as null and reaches the
		/// target unchanged.
		/// </summary>
		public void InsertBefore([In][MarshalAs(UnmanagedType.Struct)] string Text)
		{
			var paramaters = new object[] { Text };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertBefore" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Same shape as InsertBefore with the other member name; neither moves or changes value,
		/// which still refers to the same object.
		/// </summary>
		public void InsertAfter([In][MarshalAs(UnmanagedType.Struct)] string Text)
		{
			var paramaters = new object[] { Text };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertAfter" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Unit then Count; a non-null result is wrapped as Range, and a null result comes back as
		/// null, not as an empty wrapper.
		/// </summary>
		public Range Next([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count)
		{
			var paramaters = new object[] { Unit, Count };
			
			try
			{
				var temp = this.value.GetType().InvokeMember( "Next" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
				
				if (temp != null)
				{
					return new Range(temp);
				}
				
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Mirrors Next with the same two arguments in the same order.
		/// </summary>
		public Range Previous([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count)
		{
			var paramaters = new object[] { Unit, Count };
			
			try
			{
				var temp = this.value.GetType().InvokeMember( "Previous" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
				
				if (temp != null)
				{
					return new Range(temp);
				}
				
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// The result is unboxed straight to Int32, so the target must return a boxed int. A boxed
		/// Int16 or Double, for instance, raises InvalidCastException, which the catch does not
		/// handle.
		/// </summary>
		public int StartOf([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Extend)
		{
			var paramaters = new object[] { Unit, Extend };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "StartOf" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Same unboxing rule as StartOf; Unit and Extend are forwarded unchanged.
		/// </summary>
		public int EndOf([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Extend)
		{
			var paramaters = new object[] { Unit, Extend };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "EndOf" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Returns the target's int result; a caller that needs the new position reads Start or End
		/// in a separate call.
		/// </summary>
		public int Move([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count)
		{
			var paramaters = new object[] { Unit, Count };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "Move" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public int MoveStart([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count)
		{
			var paramaters = new object[] { Unit, Count };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "MoveStart" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public int MoveEnd([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count)
		{
			var paramaters = new object[] { Unit, Count };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "MoveEnd" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Cset has no Optional attribute and must be supplied, while Count is optional. The five
		/// While and Until methods after it take the same pair in the same order.
		/// </summary>
		public int MoveWhile([In][MarshalAs(UnmanagedType.Struct)] object Cset,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count)
		{
			var paramaters = new object[] { Cset, Count };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "MoveWhile" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public int MoveStartWhile([In][MarshalAs(UnmanagedType.Struct)] object Cset,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count)
		{
			var paramaters = new object[] { Cset, Count };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "MoveStartWhile" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public int MoveEndWhile([In][MarshalAs(UnmanagedType.Struct)] object Cset,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count)
		{
			var paramaters = new object[] { Cset, Count };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "MoveEndWhile" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public int MoveUntil([In][MarshalAs(UnmanagedType.Struct)] object Cset,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count)
		{
			var paramaters = new object[] { Cset, Count };
			
			try
			{
				// Same Cset-then-Count layout and Int32 unboxing as MoveWhile; only the member
				// name differs.
				return (System.Int32)(this.value.GetType().InvokeMember( "MoveUntil" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public int MoveStartUntil([In][MarshalAs(UnmanagedType.Struct)] object Cset,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count)
		{
			var paramaters = new object[] { Cset, Count };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "MoveStartUntil" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public int MoveEndUntil([In][MarshalAs(UnmanagedType.Struct)] object Cset,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count)
		{
			var paramaters = new object[] { Cset, Count };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "MoveEndUntil" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Cut, Copy and Paste take no arguments and return nothing; any data they move passes
		/// outside this wrapper.
		/// </summary>
		public void Cut()
		{
			try
			{
				this.value.GetType().InvokeMember( "Cut" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void Copy()
		{
			try
			{
				this.value.GetType().InvokeMember( "Copy" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void Paste()
		{
			try
			{
				this.value.GetType().InvokeMember( "Paste" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Type is a plain optional object here, so no enum-to-int conversion is done; the caller
		/// passes whatever the target accepts.
		/// </summary>
		public void InsertBreak([In][Optional][MarshalAs(UnmanagedType.Struct)] object Type)
		{
			var paramaters = new object[] { Type };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertBreak" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// FileName is a required string. The parameter named Range is a plain object forwarded as
		/// given, not the Range wrapper type, so no value unwrapping happens here.
		/// </summary>
		public void InsertFile([In][MarshalAs(UnmanagedType.Struct)] string FileName,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Range,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ConfirmConversions,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Link,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Attachment)
		{
			var paramaters = new object[] { FileName, Range, ConfirmConversions, Link, Attachment };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertFile" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Unlike InsertFile's argument, this Range is the wrapper type and is unwrapped through
		/// its value member before the call.
		/// </summary>
		public bool InStory([In][MarshalAs(UnmanagedType.Struct)] Range Range)
		{
			// Reading Range.value happens before and outside the try, so a null Range raises
			// NullReferenceException directly rather than through InvokeMember.
			var paramaters = new object[] { Range.value };
			
			try
			{
				// The boolean result is unboxed, so the target must return a boxed System.Boolean;
				// any other boxed type raises InvalidCastException.
				return (System.Boolean)(this.value.GetType().InvokeMember( "InStory" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Same unwrapping and boolean unboxing as InStory, sent to InRange.
		/// </summary>
		public bool InRange([In][MarshalAs(UnmanagedType.Struct)] Range Range)
		{
			var paramaters = new object[] { Range.value };
			
			try
			{
				return (System.Boolean)(this.value.GetType().InvokeMember( "InRange" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Unit then Count; the int result is unboxed as in the Move methods.
		/// </summary>
		public int Delete([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count)
		{
			var paramaters = new object[] { Unit, Count };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "Delete" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// One optional Unit argument and an unboxed int result.
		/// </summary>
		public int Expand([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit)
		{
			var paramaters = new object[] { Unit };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "Expand" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// InsertParagraph, InsertParagraphAfter and InsertParagraphBefore are three separate
		/// parameterless calls; none takes the text or style to use.
		/// </summary>
		public void InsertParagraph()
		{
			try
			{
				this.value.GetType().InvokeMember( "InsertParagraph" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void InsertParagraphAfter()
		{
			try
			{
				this.value.GetType().InvokeMember( "InsertParagraphAfter" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// The 14-argument form, identical in order to the first 14 of ConvertToTable, with the
		/// same Table wrapping of a non-null result.
		/// </summary>
		public Table ConvertToTableOld([In][Optional][MarshalAs(UnmanagedType.Struct)] object Separator,[In][Optional][MarshalAs(UnmanagedType.Struct)] object NumRows,[In][Optional][MarshalAs(UnmanagedType.Struct)] object NumColumns,[In][Optional][MarshalAs(UnmanagedType.Struct)] object InitialColumnWidth,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Format,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyBorders,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyShading,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyFont,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyColor,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyHeadingRows,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyLastRow,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyFirstColumn,[In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyLastColumn,[In][Optional][MarshalAs(UnmanagedType.Struct)] object AutoFit)
		{
			var paramaters = new object[] { Separator, NumRows, NumColumns, InitialColumnWidth, Format, ApplyBorders, ApplyShading, ApplyFont, ApplyColor, ApplyHeadingRows, ApplyLastRow, ApplyFirstColumn, ApplyLastColumn, AutoFit };
			
			try
			{
				var temp = this.value.GetType().InvokeMember( "ConvertToTableOld" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
				
				if (temp != null)
				{
					return new Table(temp);
				}
				
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// The first three arguments of InsertDateTime, in the same order; DateLanguage and
		/// CalendarType are not sent.
		/// </summary>
		public void InsertDateTimeOld([In][Optional][MarshalAs(UnmanagedType.Struct)] object DateTimeFormat,[In][Optional][MarshalAs(UnmanagedType.Struct)] object InsertAsField,[In][Optional][MarshalAs(UnmanagedType.Struct)] object InsertAsFullWidth)
		{
			var paramaters = new object[] { DateTimeFormat, InsertAsField, InsertAsFullWidth };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertDateTimeOld" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// CharacterNumber is a required int boxed first; Font, Unicode and Bias follow as given,
		/// in that order.
		/// </summary>
		public void InsertSymbol([In][MarshalAs(UnmanagedType.Struct)] int CharacterNumber,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Font,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Unicode,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Bias)
		{
			var paramaters = new object[] { CharacterNumber, Font, Unicode, Bias };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertSymbol" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Sends the first five arguments of InsertCrossReference, with the same int conversion of
		/// ReferenceKind; SeparateNumbers and SeparatorString are left out.
		/// </summary>
		public void InsertCrossReference_2002([In][MarshalAs(UnmanagedType.Struct)] object ReferenceType,[In][MarshalAs(UnmanagedType.Struct)] WdReferenceKind ReferenceKind,[In][MarshalAs(UnmanagedType.Struct)] object ReferenceItem,[In][Optional][MarshalAs(UnmanagedType.Struct)] object InsertAsHyperlink,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IncludePosition)
		{
			var paramaters = new object[] { ReferenceType, (int)ReferenceKind, ReferenceItem, InsertAsHyperlink, IncludePosition };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertCrossReference_2002" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Four arguments matching the first four of InsertCaption; there is no ExcludeLabel slot.
		/// </summary>
		public void InsertCaptionXP([In][MarshalAs(UnmanagedType.Struct)] object Label,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Title,[In][Optional][MarshalAs(UnmanagedType.Struct)] object TitleAutoText,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Position)
		{
			var paramaters = new object[] { Label, Title, TitleAutoText, Position };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertCaptionXP" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void CopyAsPicture()
		{
			try
			{
				this.value.GetType().InvokeMember( "CopyAsPicture" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// The 14-argument sort: the ten field values, then SortColumn, Separator, CaseSensitive
		/// and LanguageID, without the flags Sort2000 adds.
		/// </summary>
		public void SortOld([In][Optional][MarshalAs(UnmanagedType.Struct)] object ExcludeHeader,[In][Optional][MarshalAs(UnmanagedType.Struct)] object FieldNumber,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortFieldType,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortOrder,[In][Optional][MarshalAs(UnmanagedType.Struct)] object FieldNumber2,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortFieldType2,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortOrder2,[In][Optional][MarshalAs(UnmanagedType.Struct)] object FieldNumber3,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortFieldType3,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortOrder3,[In][Optional][MarshalAs(UnmanagedType.Struct)] object SortColumn,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Separator,[In][Optional][MarshalAs(UnmanagedType.Struct)] object CaseSensitive,[In][Optional][MarshalAs(UnmanagedType.Struct)] object LanguageID)
		{
			var paramaters = new object[] { ExcludeHeader, FieldNumber, SortFieldType, SortOrder, FieldNumber2, SortFieldType2, SortOrder2, FieldNumber3, SortFieldType3, SortOrder3, SortColumn, Separator, CaseSensitive, LanguageID };
			
			try
			{
				this.value.GetType().InvokeMember( "SortOld" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// SortAscending and SortDescending take no arguments, so all sort options come from the
		/// target's own defaults.
		/// </summary>
		public void SortAscending()
		{
			try
			{
				this.value.GetType().InvokeMember( "SortAscending" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void SortDescending()
		{
			try
			{
				this.value.GetType().InvokeMember( "SortDescending" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Unwraps its Range argument the same way InStory does, so a null Range fails before the
		/// call, outside the try.
		/// </summary>
		public bool IsEqual([In][MarshalAs(UnmanagedType.Struct)] Range Range)
		{
			var paramaters = new object[] { Range.value };
			
			try
			{
				return (System.Boolean)(this.value.GetType().InvokeMember( "IsEqual" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// The result is unboxed to Single, so it must come back as a boxed float; a boxed Double
		/// would raise InvalidCastException, since unboxing requires the exact type.
		/// </summary>
		public float Calculate()
		{
			try
			{
				return (System.Single)(this.value.GetType().InvokeMember( "Calculate" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Four arguments in the order What, Which, Count, Name, all forwarded as given, with a
		/// non-null result wrapped as Range.
		/// </summary>
		public Range GoTo([In][Optional][MarshalAs(UnmanagedType.Struct)] object What,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Which,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Name)
		{
			var paramaters = new object[] { What, Which, Count, Name };
			
			try
			{
				var temp = this.value.GetType().InvokeMember( "GoTo" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
				
				if (temp != null)
				{
					return new Range(temp);
				}
				
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// What is typed as the enum and sent as int, unlike GoTo, where What is a plain object
		/// forwarded unchanged.
		/// </summary>
		public Range GoToNext([In][MarshalAs(UnmanagedType.Struct)] WdGoToItem What)
		{
			var paramaters = new object[] { (int)What };
			
			try
			{
				var temp = this.value.GetType().InvokeMember( "GoToNext" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
				
				if (temp != null)
				{
					return new Range(temp);
				}
				
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Mirrors GoToNext: the same int conversion, the same Range wrapping, and null passed
		/// through as null.
		/// </summary>
		public Range GoToPrevious([In][MarshalAs(UnmanagedType.Struct)] WdGoToItem What)
		{
			var paramaters = new object[] { (int)What };
			
			try
			{
				var temp = this.value.GetType().InvokeMember( "GoToPrevious" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
				
				if (temp != null)
				{
					return new Range(temp);
				}
				
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Seven optional arguments in the order IconIndex, Link, Placement, DisplayAsIcon,
		/// DataType, IconFileName, IconLabel.
		/// </summary>
		public void PasteSpecial([In][Optional][MarshalAs(UnmanagedType.Struct)] object IconIndex,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Link,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Placement,[In][Optional][MarshalAs(UnmanagedType.Struct)] object DisplayAsIcon,[In][Optional][MarshalAs(UnmanagedType.Struct)] object DataType,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IconFileName,[In][Optional][MarshalAs(UnmanagedType.Struct)] object IconLabel)
		{
			var paramaters = new object[] { IconIndex, Link, Placement, DisplayAsIcon, DataType, IconFileName, IconLabel };
			
			try
			{
				this.value.GetType().InvokeMember( "PasteSpecial" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Takes no arguments but returns a result: the argument array is null, and a non-null
		/// result is wrapped as Field.
		/// </summary>
		public Field PreviousField()
		{
			try
			{
				var temp = this.value.GetType().InvokeMember( "PreviousField" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
				
				if (temp != null)
				{
					return new Field(temp);
				}
				
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Same as PreviousField with the other member name; each call builds its own new Field
		/// wrapper.
		/// </summary>
		public Field NextField()
		{
			try
			{
				var temp = this.value.GetType().InvokeMember( "NextField" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
				
				if (temp != null)
				{
					return new Field(temp);
				}
				
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void InsertParagraphBefore()
		{
			try
			{
				this.value.GetType().InvokeMember( "InsertParagraphBefore" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// ShiftCells is forwarded as given; no enum conversion is done because the parameter is
		/// typed object.
		/// </summary>
		public void InsertCells([In][Optional][MarshalAs(UnmanagedType.Struct)] object ShiftCells)
		{
			var paramaters = new object[] { ShiftCells };
			
			try
			{
				this.value.GetType().InvokeMember( "InsertCells" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Character is optional; when the caller omits it, whatever the compiler supplies goes
		/// into the array unchanged.
		/// </summary>
		public void Extend([In][Optional][MarshalAs(UnmanagedType.Struct)] object Character)
		{
			var paramaters = new object[] { Character };
			
			try
			{
				this.value.GetType().InvokeMember( "Extend" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void Shrink()
		{
			try
			{
				this.value.GetType().InvokeMember( "Shrink" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Unit, Count, Extend in that order; the int result is unboxed as in Move, so it must be a
		/// boxed Int32.
		/// </summary>
		public int MoveLeft([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Extend)
		{
			var paramaters = new object[] { Unit, Count, Extend };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "MoveLeft" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public int MoveRight([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Extend)
		{
			var paramaters = new object[] { Unit, Count, Extend };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "MoveRight" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public int MoveUp([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Extend)
		{
			var paramaters = new object[] { Unit, Count, Extend };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "MoveUp" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// MoveLeft, MoveRight, MoveUp and MoveDown share this three-argument layout and differ
		/// only in the member name.
		/// </summary>
		public int MoveDown([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Count,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Extend)
		{
			var paramaters = new object[] { Unit, Count, Extend };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "MoveDown" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Two arguments, Unit then Extend, with no Count, unlike the four Move methods just above.
		/// </summary>
		public int HomeKey([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Extend)
		{
			var paramaters = new object[] { Unit, Extend };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "HomeKey" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public int EndKey([In][Optional][MarshalAs(UnmanagedType.Struct)] object Unit,[In][Optional][MarshalAs(UnmanagedType.Struct)] object Extend)
		{
			var paramaters = new object[] { Unit, Extend };
			
			try
			{
				return (System.Int32)(this.value.GetType().InvokeMember( "EndKey" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters));
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// No arguments and no result; whatever the target does with it is not visible to this
		/// wrapper.
		/// </summary>
		public void EscapeKey()
		{
			try
			{
				this.value.GetType().InvokeMember( "EscapeKey" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Text is a required string boxed as given, and null is forwarded as null.
		/// </summary>
		public void TypeText([In][MarshalAs(UnmanagedType.Struct)] string Text)
		{
			var paramaters = new object[] { Text };
			
			try
			{
				this.value.GetType().InvokeMember( "TypeText" , System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramaters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
			
		
		/// <summary>
		/// Reads and writes through separate GetProperty and SetProperty calls. A read after a
		/// write asks the target again rather than returning the stored string, since this wrapper
		/// stores nothing.
		/// </summary>
		public string Text
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Text" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						// The result is cast to string, so a non-string result would raise
						// InvalidCastException here.
						return (System.String)temp;
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Here value is the setter's incoming string, not the field, which is reached
					// as this.value; the string is boxed into a one-element array.
					this.value.GetType().InvokeMember("Text" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// The getter wraps a non-null result as Range. The setter takes a Range wrapper and sends
		/// its value member, so assigning null fails before the call.
		/// </summary>
		public Range FormattedText
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "FormattedText" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Range(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// In value.value, the first value is the incoming Range and the second its
					// wrapped object, which is what the target receives.
					this.value.GetType().InvokeMember("FormattedText" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read and written as a boxed Int32; the getter relies on the target returning exactly
		/// that type.
		/// </summary>
		public int Start
		{
			get
			{
				try
				{
					return (System.Int32)(this.value.GetType().InvokeMember( "Start" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Start" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Same int handling as Start. Each assignment is a separate call, so setting both takes
		/// two late-bound calls.
		/// </summary>
		public int End
		{
			get
			{
				try
				{
					return (System.Int32)(this.value.GetType().InvokeMember( "End" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("End" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// The getter wraps as Font, and the setter unwraps the Font's value member, so only a
		/// non-null Font can be assigned.
		/// </summary>
		public Font Font
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Font" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Font(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Font" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only. The result is unboxed to int and then cast to WdSelectionType, so a number
		/// with no named member still converts, producing an unnamed enum value.
		/// </summary>
		public WdSelectionType Type
		{
			get
			{
				try
				{
					return (WdSelectionType)(int)(this.value.GetType().InvokeMember( "Type" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only, with the same int-to-enum conversion as Type and the same requirement that
		/// the target return a boxed int.
		/// </summary>
		public WdStoryType StoryType
		{
			get
			{
				try
				{
					return (WdStoryType)(int)(this.value.GetType().InvokeMember( "StoryType" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Set-only, and it writes the member named Style, the one the Style property below also
		/// reads and writes. The value goes to the target as is, whereas the Style setter sends the
		/// value member of a Style wrapper.
		/// </summary>
		public object PredefinedStyle
		{
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Style" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// The getter wraps the Style member's result; the setter needs a non-null Style wrapper.
		/// PredefinedStyle above writes the same member without a wrapper.
		/// </summary>
		public Style Style
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Style" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Style(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Style" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Each read makes a new late-bound call and builds a new Tables wrapper, so when several
		/// calls are needed, keeping the result in a local avoids repeated lookups.
		/// </summary>
		public Tables Tables
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Tables" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Tables(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only collection getter; like every wrapper getter here, it returns null rather than
		/// an empty wrapper when the target gives null.
		/// </summary>
		public Words Words
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Words" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Words(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public Sentences Sentences
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Sentences" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Sentences(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public Characters Characters
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Characters" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Characters(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public Footnotes Footnotes
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Footnotes" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Footnotes(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public Endnotes Endnotes
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Endnotes" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Endnotes(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public Comments Comments
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Comments" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Comments(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only and wrapped as Cells; no count or emptiness check is made before wrapping.
		/// </summary>
		public Cells Cells
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Cells" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Cells(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public Sections Sections
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Sections" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Sections(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public Paragraphs Paragraphs
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Paragraphs" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Paragraphs(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// The getter wraps as Borders, and the setter passes the incoming wrapper's value member,
		/// so a null assignment fails before the call.
		/// </summary>
		public Borders Borders
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Borders" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Borders(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Borders" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only; unlike Borders there is no setter, so changes go through the returned Shading
		/// wrapper.
		/// </summary>
		public Shading Shading
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Shading" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Shading(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public Fields Fields
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Fields" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Fields(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public FormFields FormFields
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "FormFields" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new FormFields(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public Frames Frames
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Frames" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Frames(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Readable and writable; the setter, like the other wrapper setters, sends the underlying
		/// object taken from the wrapper's value member.
		/// </summary>
		public ParagraphFormat ParagraphFormat
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "ParagraphFormat" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new ParagraphFormat(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ParagraphFormat" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Same get-wrap and set-unwrap pattern as ParagraphFormat, applied to the PageSetup
		/// member.
		/// </summary>
		public PageSetup PageSetup
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "PageSetup" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new PageSetup(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("PageSetup" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public Bookmarks Bookmarks
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Bookmarks" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Bookmarks(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only int. It is unboxed directly, so the target must return a boxed Int32.
		/// </summary>
		public int StoryLength
		{
			get
			{
				try
				{
					return (System.Int32)(this.value.GetType().InvokeMember( "StoryLength" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Converted to and from int in both directions: the getter unboxes an int and casts it to
		/// WdLanguageID, and the setter sends (int)value.
		/// </summary>
		public WdLanguageID LanguageID
		{
			get
			{
				try
				{
					return (WdLanguageID)(int)(this.value.GetType().InvokeMember( "LanguageID" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("LanguageID" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Same int conversion as LanguageID, for a separately named member of the target.
		/// </summary>
		public WdLanguageID LanguageIDFarEast
		{
			get
			{
				try
				{
					return (WdLanguageID)(int)(this.value.GetType().InvokeMember( "LanguageIDFarEast" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("LanguageIDFarEast" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// The third language property, with the identical conversion in both directions.
		/// </summary>
		public WdLanguageID LanguageIDOther
		{
			get
			{
				try
				{
					return (WdLanguageID)(int)(this.value.GetType().InvokeMember( "LanguageIDOther" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("LanguageIDOther" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public Hyperlinks Hyperlinks
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Hyperlinks" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Hyperlinks(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public Columns Columns
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Columns" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Columns(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public Rows Rows
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Rows" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Rows(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public HeaderFooter HeaderFooter
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "HeaderFooter" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new HeaderFooter(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only boolean, unboxed as System.Boolean.
		/// </summary>
		public bool IsEndOfRowMark
		{
			get
			{
				try
				{
					return (System.Boolean)(this.value.GetType().InvokeMember( "IsEndOfRowMark" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only int, queried fresh on each read; PreviousBookmarkID below reads a separately
		/// named member.
		/// </summary>
		public int BookmarkID
		{
			get
			{
				try
				{
					return (System.Int32)(this.value.GetType().InvokeMember( "BookmarkID" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public int PreviousBookmarkID
		{
			get
			{
				try
				{
					return (System.Int32)(this.value.GetType().InvokeMember( "PreviousBookmarkID" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Each read makes a new call and a new Find wrapper; when several Find calls are needed,
		/// holding one wrapper in a local saves a late-bound call per read.
		/// </summary>
		public Find Find
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Find" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Find(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Returns a Range wrapper around the target's Range member; the new wrapper does not share
		/// this Selection's value reference.
		/// </summary>
		public Range Range
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Range" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Range(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Flags are sent and read as int, so values combined with bitwise OR pass through as their
		/// integer sum, for example 1 | 4 travels as 5.
		/// </summary>
		public WdSelectionFlags Flags
		{
			get
			{
				try
				{
					return (WdSelectionFlags)(int)(this.value.GetType().InvokeMember( "Flags" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Flags" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only boolean; like every bool getter here, it unboxes and so needs a boxed
		/// System.Boolean.
		/// </summary>
		public bool Active
		{
			get
			{
				try
				{
					return (System.Boolean)(this.value.GetType().InvokeMember( "Active" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Readable and writable; the setter boxes the bool as given.
		/// </summary>
		public bool StartIsActive
		{
			get
			{
				try
				{
					return (System.Boolean)(this.value.GetType().InvokeMember( "StartIsActive" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("StartIsActive" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public bool IPAtEndOfLine
		{
			get
			{
				try
				{
					return (System.Boolean)(this.value.GetType().InvokeMember( "IPAtEndOfLine" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Readable and writable boolean; each set is one late-bound call, and the wrapper keeps no
		/// copy of the flag.
		/// </summary>
		public bool ExtendMode
		{
			get
			{
				try
				{
					return (System.Boolean)(this.value.GetType().InvokeMember( "ExtendMode" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ExtendMode" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Same boolean get and set shape as ExtendMode, under its own member name.
		/// </summary>
		public bool ColumnSelectMode
		{
			get
			{
				try
				{
					return (System.Boolean)(this.value.GetType().InvokeMember( "ColumnSelectMode" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ColumnSelectMode" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Enum property converted through int in both directions, as with LanguageID.
		/// </summary>
		public WdTextOrientation Orientation
		{
			get
			{
				try
				{
					return (WdTextOrientation)(int)(this.value.GetType().InvokeMember( "Orientation" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Orientation" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public InlineShapes InlineShapes
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "InlineShapes" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new InlineShapes(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Wraps the result as Application; a new wrapper is made on each read.
		/// </summary>
		public Application Application
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Application" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Application(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only int, unboxed directly.
		/// </summary>
		public int Creator
		{
			get
			{
				try
				{
					return (System.Int32)(this.value.GetType().InvokeMember( "Creator" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Returned as a raw object, not wrapped, because no single wrapper type is chosen for it;
		/// the null test returns the same value either way.
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Parent" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return (temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Wraps a non-null result as Document; callers get null rather than a wrapper when the
		/// target returns none.
		/// </summary>
		public Document Document
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Document" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Document(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Wrapped as ShapeRange; ChildShapeRange below uses the same wrapper type for a different
		/// member.
		/// </summary>
		public ShapeRange ShapeRange
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "ShapeRange" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new ShapeRange(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// An int rather than a bool, both ways: the getter unboxes Int32 and the setter boxes the
		/// int as given.
		/// </summary>
		public int NoProofing
		{
			get
			{
				try
				{
					return (System.Int32)(this.value.GetType().InvokeMember( "NoProofing" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("NoProofing" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Uses the same Tables wrapper type as the Tables property, but reads the member named
		/// TopLevelTables.
		/// </summary>
		public Tables TopLevelTables
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "TopLevelTables" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Tables(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Readable and writable boolean, boxed as given on set.
		/// </summary>
		public bool LanguageDetected
		{
			get
			{
				try
				{
					return (System.Boolean)(this.value.GetType().InvokeMember( "LanguageDetected" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("LanguageDetected" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Single in both directions: the getter unboxes a boxed float, and the setter boxes a
		/// float, so the target receives System.Single.
		/// </summary>
		public float FitTextWidth
		{
			get
			{
				try
				{
					return (System.Single)(this.value.GetType().InvokeMember( "FitTextWidth" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("FitTextWidth" ,System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only collection getter wrapped as HTMLDivisions, with null passed through.
		/// </summary>
		public HTMLDivisions HTMLDivisions
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "HTMLDivisions" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new HTMLDivisions(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public SmartTags SmartTags
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "SmartTags" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new SmartTags(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Wrapped as ShapeRange, like the ShapeRange property; HasChildShapeRange below can be
		/// read first to see whether this member applies.
		/// </summary>
		public ShapeRange ChildShapeRange
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "ChildShapeRange" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new ShapeRange(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only boolean unboxed from the target's result.
		/// </summary>
		public bool HasChildShapeRange
		{
			get
			{
				try
				{
					return (System.Boolean)(this.value.GetType().InvokeMember( "HasChildShapeRange" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only and wrapped as FootnoteOptions; EndnoteOptions below follows the same pattern.
		/// </summary>
		public FootnoteOptions FootnoteOptions
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "FootnoteOptions" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new FootnoteOptions(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public EndnoteOptions EndnoteOptions
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "EndnoteOptions" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new EndnoteOptions(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only collection getter wrapped as XMLNodes; XMLParentNode below returns a single
		/// XMLNode instead.
		/// </summary>
		public XMLNodes XMLNodes
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "XMLNodes" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new XMLNodes(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		public XMLNode XMLParentNode
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "XMLParentNode" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new XMLNode(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only and wrapped as Editors; a new wrapper is built on every read.
		/// </summary>
		public Editors Editors
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "Editors" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new Editors(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Returned raw, like Parent, with no wrapper and no conversion; the caller must cast it to
		/// whatever type the target actually returns.
		/// </summary>
		public object EnhMetaFileBits
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "EnhMetaFileBits" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return (temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only and wrapped as OMaths, with null passed through.
		/// </summary>
		public OMaths OMaths
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "OMaths" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new OMaths(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only string; as with Text, a non-string result would fail the cast with
		/// InvalidCastException.
		/// </summary>
		public string WordOpenXML
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "WordOpenXML" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return (System.String)temp;
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// Read-only and wrapped as ContentControls; ParentContentControl below returns a single
		/// ContentControl.
		/// </summary>
		public ContentControls ContentControls
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "ContentControls" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new ContentControls(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
		/// <summary>
		/// The last getter, wrapping a non-null result as ContentControl; like all the others, it
		/// makes one late-bound call per read and rethrows the target's own exception.
		/// </summary>
		public ContentControl ParentContentControl
		{
			get
			{
				try
				{
					var temp = this.value.GetType().InvokeMember( "ParentContentControl" ,System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					
					if (temp != null)
					{
						return new ContentControl(temp);
					}
					
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		
	}
}
