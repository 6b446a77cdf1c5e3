using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class Language
    {

			/// <summary>
			/// The raw late-bound Word Language object. Every member resolves its name on this
			/// object at run time through its type's InvokeMember, so a misspelt member name shows
			/// up only when that member is called. The field is never checked for null; if it is
			/// null, every accessor throws NullReferenceException.
			/// </summary>
			internal System.Object value;
			public Language(System.Object value)
			{
				this.value = value;
			}

	
        // Summary:
        //     Gets an System.Object that represents the Visual Studio Tools for the Office
        //     (VSTO) object model. (Read-only.)
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
          get
          {
              return value;
          }
        }

	

        // Summary:
        //     Gets the Application object that the specified object belongs to.
        //     (Read-only.)
        public Application Application
        {
			get
			{
				try
				{
					Object result;
					result = value.GetType().InvokeMember("Application",System.Reflection.BindingFlags.GetProperty,null,value,null);
					// A null from Word stays null rather than becoming a wrapper around nothing,
					// so callers can test the result directly.
					return (result == null) ? null : new Application(result);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					// Rethrowing the inner exception hands callers the COM or Word error itself,
					// not the reflection wrapper. The same pattern recurs in every accessor.
					// "throw e.InnerException" restarts the stack trace, so the trace begins here
					// rather than inside the late-bound call.
					throw (e.InnerException);
				}
			}
		}

        // Summary:
        //     Gets a 32-bit integer that indicates the application in which the specified object
        //     was created. (Read-only.)
        public int Creator
        {
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("Creator",System.Reflection.BindingFlags.GetProperty,null,value,null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
		}

        // Summary:
        //     Gets an System.Object that represents the parent object of the specified object.
        //     (Read-only.)
        public System.Object Parent
        {
			get
			{
				try
				{
					Object result;
					result = value.GetType().InvokeMember("Parent",System.Reflection.BindingFlags.GetProperty,null,value,null);
					// The parent comes back as a raw object, not as a wrapper, because its type
					// depends on where this Language was obtained.
					return (result == null) ? null : result;
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
		}

        // Summary:
        //     Gets the language. (Read-only.)
        public WdLanguageID ID
        {
			get
			{
				try
				{
					// An unboxing cast must name the exact boxed type, so the value is unboxed as
					// int first and then converted to the enum. If the property ever returns a
					// different numeric type, this throws InvalidCastException.
					return (WdLanguageID)(int)value.GetType().InvokeMember("ID",System.Reflection.BindingFlags.GetProperty,null,value,null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
		}

        // Summary:
        //     Gets the localized language name as a System.String. (Read-only.)
        public System.String NameLocal
        {
			get
			{
				try
				{
					Object result;
					result = value.GetType().InvokeMember("NameLocal",System.Reflection.BindingFlags.GetProperty,null,value,null);
					// The cast to string throws InvalidCastException if Word returns any
					// non-string value. Null passes through unchanged.
					return (result == null) ? null : (string)result;
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
		}

        // Summary:
        //     Gets the English name of the language as a System.String. (Read-only.)
        public System.String Name
        {
			get
			{
				try
				{
					Object result;
					result = value.GetType().InvokeMember("Name",System.Reflection.BindingFlags.GetProperty,null,value,null);
					return (result == null) ? null : (string)result;
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
		}

        // Summary:
        //     Gets the active grammar dictionary for the specified language. (Read-only.)
        public Dictionary ActiveGrammarDictionary
        {
			get
			{
				try
				{
					Object result;
					result = value.GetType().InvokeMember("ActiveGrammarDictionary",System.Reflection.BindingFlags.GetProperty,null,value,null);
					// A language may have no active dictionary of this kind. In that case null is
					// returned, not an empty Dictionary wrapper.
					return (result == null) ? null : new Dictionary(result);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
		}

        // Summary:
        //     Gets the active hyphenation dictionary for the specified language. Read-only.
        public Dictionary ActiveHyphenationDictionary
        {
			get
			{
				try
				{
					Object result;
					result = value.GetType().InvokeMember("ActiveHyphenationDictionary",System.Reflection.BindingFlags.GetProperty,null,value,null);
					return (result == null) ? null : new Dictionary(result);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
		}

        // Summary:
        //     Gets the active spelling dictionary for the specified language. (Read-only.)
        public Dictionary ActiveSpellingDictionary
        {
			get
			{
				try
				{
					Object result;
					result = value.GetType().InvokeMember("ActiveSpellingDictionary",System.Reflection.BindingFlags.GetProperty,null,value,null);
					return (result == null) ? null : new Dictionary(result);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
		}

        // Summary:
        //     Gets the active synonym dictionary for the specified language. (Read-only.)
        public Dictionary ActiveThesaurusDictionary
        {
			get
			{
				try
				{
					Object result;
					result = value.GetType().InvokeMember("ActiveThesaurusDictionary",System.Reflection.BindingFlags.GetProperty,null,value,null);
					return (result == null) ? null : new Dictionary(result);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
		}

        // Summary:
        //     Gets or sets the default style for checking grammar as a System.String.
        //
        // Returns:
        //     A grammar style setting from the list retrieved by
        //     using Language.WritingStyleList.
        public System.String DefaultWritingStyle
        {
			get
			{
				try
				{
					Object result;
					result = value.GetType().InvokeMember("DefaultWritingStyle",System.Reflection.BindingFlags.GetProperty,null,value,null);
					return (result == null) ? null : (string)result;
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
			set
			{
				try
				{
					// Inside a setter, "value" means the incoming string, so the wrapped COM
					// object has to be reached as this.value. Writing value.GetType() here would
					// reflect on the string instead.
					this.value.GetType().InvokeMember("DefaultWritingStyle",System.Reflection.BindingFlags.SetProperty,null,this.value, new Object[] {value});
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
		}

        // Summary:
        //     Returns an array of the writing styles available for the specified language.
        //     (Read-only.)
        public System.Object WritingStyleList
        {
			get
			{
				try
				{
					Object result;
					// The list is passed back unwrapped and untyped, so callers must cast it to
					// whatever array the COM property returns.
					result = value.GetType().InvokeMember("WritingStyleList",System.Reflection.BindingFlags.GetProperty,null,value,null);
					return (result == null) ? null : result;
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
		}

        // Summary:
        //     Gets or sets the spelling dictionary type for the specified language as a
        //     WdDictionaryType constant.
        public WdDictionaryType SpellingDictionaryType
        {
			get
			{
				try
				{
					return (WdDictionaryType)(int)value.GetType().InvokeMember("SpellingDictionaryType",System.Reflection.BindingFlags.GetProperty,null,value,null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
			set
			{
				try
				{
					// The enum is cast to int before it is boxed, because the late binder passes
					// an integer to the COM property. The getter reverses this with an int cast
					// and then an enum cast. A code the enum does not name still converts without
					// error.
					this.value.GetType().InvokeMember("SpellingDictionaryType",System.Reflection.BindingFlags.SetProperty,null,this.value, new Object[] {(int)value});
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw (e.InnerException);
				}
			}
		}


    }
}
