using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
  /// <summary>
  /// Represents a built-in or user-defined style.
  /// </summary>
	public class Style
  {
    /// <summary>
    /// Raw automation style object. Every member below forwards to it by name.
    /// </summary>
    internal object value;

    /// <summary>
    /// Initializes a new instance of the <c>Style</c> class.
    /// </summary>
    /// <param name="value">The VSTO object to initialize the style with.</param>
    public Style(object value)	{
			// Kept without a null check. A null fails on first member access as a
			// NullReferenceException.
			this.value = value;
		}

    /// <summary>
    /// The underlying VSTO <c>Style</c> object.
    /// </summary>
    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;

    /// <summary>
    /// Deletes the user-defined style.
    /// </summary>
    public void Delete()
    {
      try
      {
        // The underlying style no longer exists after this, so later calls through the wrapper are
        // expected to fail.
        value.GetType()
        .InvokeMember(@"Delete", BindingFlags.InvokeMethod,
        null, value, null);
      }

      catch(TargetInvocationException ex)
      {
        // Unwrapped so callers see the automation error directly.
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// Attaches a ListTemplate to a style.
    /// </summary>
    /// <param name="ListTemplate">The <c>ListTemplate</c> object that will be attached to the style.</param>
    /// <param name="ListLevelNumber">Optional</param>
    public void LinkToListTemplate([In, MarshalAs(UnmanagedType.Struct)] ListTemplate ListTemplate, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ListLevelNumber)
    {
      // The list template is unwrapped to its inner object, which throws NullReferenceException at
      // this point if it is null. The level number is passed through exactly as received.
      object[] paramArray = { ListTemplate.value, ListLevelNumber };

      try
      {
        // Arguments are matched by position: the template first, then the level number.
        this.value.GetType()
        .InvokeMember(@"LinkToListTemplate", BindingFlags.InvokeMethod,
        null, this.value, paramArray);
      }

      catch(TargetInvocationException ex)
      {
        throw ex.InnerException;
      }
    }

    /// <summary>
    /// Application
    /// </summary>
    public Application Application
    {
      get
      {
        try
        {
          // A fresh Application wrapper is built per read. A null result is returned as null.
          object result = value.GetType()
          .InvokeMember("Application", BindingFlags.GetProperty,
          null, value, null);
          
          if (result != null) return new Application(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns a 32-bit integer that identifies the application that created the object.
    /// </summary>
    public int Creator
    {
      get
      {
        try
        {
          // Unboxed to int. Any other boxed type throws InvalidCastException.
          return (int)value.GetType()
          .InvokeMember("Creator", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Parent
    /// </summary>
    public object Parent
    {
      get
      {
        try
        {
          // Returned unwrapped. The null test below returns the same value either way.
          object result = value.GetType()
          .InvokeMember("Parent", BindingFlags.GetProperty,
          null, value, null);
          
          if (result != null) return result;
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets the name of the specified style in the language of the 
    ///           Microsoft Word, read/write.
    /// </summary>
    public string NameLocal
    {
      get
      {
        try
        {
          // A non-null result that is not a string throws InvalidCastException on the cast.
          object result = value.GetType()
          .InvokeMember("NameLocal", BindingFlags.GetProperty,
          null, value, null);
          
          if (result != null) return (string)result;
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // Renames the style in the document. The new name is forwarded with no validation here.
          this.value.GetType()
          .InvokeMember("NameLocal", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets the style on which the specified style is based. Read/write.
    /// </summary>
    public object BaseStyle
    {
      get
      {
        try
        {
          // Returned as the raw automation value, unwrapped, so the caller has to handle whatever
          // type comes back.
          object result = value.GetType()
          .InvokeMember("BaseStyle", BindingFlags.GetProperty,
          null, value, null);
          
          if (result != null) return result;
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // Forwarded unchanged. A Style wrapper passed here would reach the automation side as a
          // managed object rather than its inner value, so raw values belong here.
          this.value.GetType()
          .InvokeMember("BaseStyle", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Description
    /// </summary>
    public string Description
    {
      get
      {
        try
        {
          // Read-only here, since no setter is exposed. Null is returned as null.
          object result = value.GetType()
          .InvokeMember("Description", BindingFlags.GetProperty,
          null, value, null);

          if (result != null) return (string)result;
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns the type of style. Read-only <c>WdStyleType</c>. 
    /// </summary>
    public WdStyleType Type
    {
      get
      {
        try
        {
          // The boxed int is unboxed straight into the enum type.
          return (WdStyleType)value.GetType()
          .InvokeMember("Type", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns <c>true</c> if the specified style is built into the document 
    ///           template.
    /// </summary>
    public bool BuiltIn
    {
      get
      {
        try
        {
          // Unboxed to bool, and any other boxed type throws InvalidCastException.
          return (bool)value.GetType()
          .InvokeMember("BuiltIn", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets the style to be applied to the paragraph following the specified 
    ///           style or to the current paragraph when the next paragraph is inserted. Read/write.
    /// </summary>
    public object NextParagraphStyle
    {
      get
      {
        try
        {
          // Raw automation value, not wrapped, like BaseStyle.
          object result = value.GetType()
          .InvokeMember("NextParagraphStyle", BindingFlags.GetProperty,
          null, value, null);
          
          if (result != null) return result;
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // Forwarded unchanged. Wrappers are not unwrapped for this property, so callers pass raw
          // values.
          this.value.GetType()
          .InvokeMember("NextParagraphStyle", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns <c>true</c> if the specified style is being used by the document and also determines if the 
    ///           specified style is an inherited style.
    /// </summary>
    public bool InUse
    {
      get
      {
        try
        {
          // Unboxed directly to bool.
          return (bool)value.GetType()
          .InvokeMember("InUse", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns a <c>Shading</c> object that represents shading for the specified style.
    /// </summary>
    public Shading Shading
    {
      get
      {
        try
        {
          // Wrapped only when non-null. A null result is returned as null.
          object result = value.GetType()
          .InvokeMember("Shading", BindingFlags.GetProperty,
          null, value, null);

          if (result != null) return new Shading(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets the border settings for text styles. Read/write.
    /// </summary>
    public Borders Borders
    {
      get
      {
        try
        {
          // Each read builds a new Borders wrapper around the returned object.
          object result = value.GetType()
          .InvokeMember("Borders", BindingFlags.GetProperty,
          null, value, null);
          
          if (result != null) return new Borders(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // The wrapper's inner object is sent. A null Borders throws NullReferenceException
          // before the call.
          this.value.GetType()
          .InvokeMember("Borders", BindingFlags.SetProperty,
          null, this.value, new object[] { value.value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets a <c>ParagraphFormat</c> object that represents paragraph formatting for the 
    ///           specified style. Read/write. 
    /// </summary>
    public ParagraphFormat ParagraphFormat
    {
      get
      {
        try
        {
          // Wrapped anew per read. Changes made through it act on the style's formatting.
          object result = value.GetType()
          .InvokeMember("ParagraphFormat", BindingFlags.GetProperty,
          null, value, null);
          
          if (result != null) return new ParagraphFormat(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // The inner object is sent, with the same NullReferenceException on null as the other
          // unwrapping setters.
          this.value.GetType()
          .InvokeMember("ParagraphFormat", BindingFlags.SetProperty,
          null, this.value, new object[] { value.value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets a <c>Font</c> object containing the font properties of the specified style. Read/write.
    /// </summary>
    public Font Font
    {
      get
      {
        try
        {
          // Each read builds a new Font wrapper. A null result is returned as null.
          object result = value.GetType()
          .InvokeMember("Font", BindingFlags.GetProperty,
          null, value, null);
          
          if (result != null) return new Font(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // Unwraps the Font before sending it. A null argument fails before the automation call.
          this.value.GetType()
          .InvokeMember("Font", BindingFlags.SetProperty,
          null, this.value, new object[] { value.value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns a <c>Frame</c> object that represents the formatting attributes for framed text in the 
    ///           specified style.
    /// </summary>
    public Frame Frame
    {
      get
      {
        try
        {
          // Read-only here. A null result stays null.
          object result = value.GetType()
          .InvokeMember("Frame", BindingFlags.GetProperty,
          null, value, null);

          if (result != null) return new Frame(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets the language for Microsoft Word to check spelling and grammar with when 
    ///           working with text covered by the specified style, read/write.
    /// </summary>
    public WdLanguageID LanguageID
    {
      get
      {
        try
        {
          // Unboxed into the enum. Language codes with no named member are kept as raw numbers.
          return (WdLanguageID)value.GetType()
          .InvokeMember("LanguageID", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // Cast to int so the late-binding layer receives a plain integer rather than a managed
          // enum.
          this.value.GetType()
          .InvokeMember("LanguageID", BindingFlags.SetProperty,
          null, this.value, new object[] { (int)value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets whether Word automatically updates the specified style to match the 
    ///           selection when you apply manual formatting and whether the Quick Style Gallery updates to show the 
    ///           formatting of the current selection.
    /// </summary>
    public bool AutomaticallyUpdate
    {
      get
      {
        try
        {
          // Unboxed directly to bool.
          return (bool)value.GetType()
          .InvokeMember("AutomaticallyUpdate", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // Forwarded as a bool with no checks here.
          this.value.GetType()
          .InvokeMember("AutomaticallyUpdate", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns the ListTemplate object attached to the style, read-only. 
    /// </summary>
    public ListTemplate ListTemplate
    {
      get
      {
        try
        {
          // Wrapped only when non-null. Styles with no list attached may give null.
          object result = value.GetType()
          .InvokeMember("ListTemplate", BindingFlags.GetProperty,
          null, value, null);

          if (result != null) return new ListTemplate(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns the list level number of the ListLevel object applied with a style. 
    /// </summary>
    public int ListLevelNumber
    {
      get
      {
        try
        {
          // Unboxed to int with no range check.
          return (int)value.GetType()
          .InvokeMember("ListLevelNumber", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets the East Asian language associated with a custom style or 
    ///           direct formatting, enabling you to detect and mark up text in multilingual documents and to 
    ///           mark up and validate text based on East Asian language conventions.
    /// </summary>
    public WdLanguageID LanguageIDFarEast
    {
      get
      {
        try
        {
          // Unboxed into the enum, like LanguageID.
          return (WdLanguageID)value.GetType()
          .InvokeMember("LanguageIDFarEast", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // Cast to int for the same marshalling reason as the LanguageID setter.
          this.value.GetType()
          .InvokeMember("LanguageIDFarEast", BindingFlags.SetProperty,
          null, this.value, new object[] { (int)value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets whether paragraph text is hidden. Read/write. 
    /// </summary>
    public bool Hidden
    {
      get
      {
        try
        {
          // Unboxed directly to bool.
          return (bool)value.GetType()
          .InvokeMember("Hidden", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          this.value.GetType()
          .InvokeMember("Hidden", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets whether text formatted with the specified style is 
    ///           omitted from spelling and grammar checking.
    /// </summary>
    public int NoProofing
    {
      get
      {
        try
        {
          // Typed as int rather than bool, so the raw number from the automation object is passed
          // through without mapping it to true or false.
          return (int)value.GetType()
          .InvokeMember("NoProofing", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // Any int is forwarded as is. No check is made here that it is one of the values the
          // automation object accepts.
          this.value.GetType()
          .InvokeMember("NoProofing", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets the style (if any) linked to the specified character or paragraph style.
    /// </summary>
    public object LinkStyle
    {
      get
      {
        try
        {
          // Raw automation value, not wrapped, like BaseStyle.
          object result = value.GetType()
          .InvokeMember("LinkStyle", BindingFlags.GetProperty,
          null, value, null);
          
          if (result != null) return result;
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // Forwarded unchanged. Wrappers are not unwrapped for this property.
          this.value.GetType()
          .InvokeMember("LinkStyle", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Determines whether the character styles are visible
    /// </summary>
    public bool Visibility
    {
      get
      {
        try
        {
          // Unboxed directly to bool.
          return (bool)value.GetType()
          .InvokeMember("Visibility", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          this.value.GetType()
          .InvokeMember("Visibility", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets a value that specifies whether to insert space between paragraphs that share the 
    ///           same style
    /// </summary>
    public bool NoSpaceBetweenParagraphsOfSameStyle
    {
      get
      {
        try
        {
          // Unboxed directly to bool.
          return (bool)value.GetType()
          .InvokeMember("NoSpaceBetweenParagraphsOfSameStyle", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          this.value.GetType()
          .InvokeMember("NoSpaceBetweenParagraphsOfSameStyle", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns the table style object, read-only
    /// </summary>
    public TableStyle Table
    {
      get
      {
        try
        {
          // The automation property named Table is wrapped as TableStyle. A null result is
          // returned as null.
          object result = value.GetType()
          .InvokeMember("Table", BindingFlags.GetProperty,
          null, value, null);
          
          if (result != null) return new TableStyle(result);
          return null;
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Determines whether the style is locked
    /// </summary>
    public bool Locked
    {
      get
      {
        try
        {
          // Unboxed directly to bool.
          return (bool)value.GetType()
          .InvokeMember("Locked", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          this.value.GetType()
          .InvokeMember("Locked", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets a value that determines the order in which styles appear in a style-listing 
    ///           area.
    /// </summary>
    public int Priority
    {
      get
      {
        try
        {
          // Unboxed to int with no range check.
          return (int)value.GetType()
          .InvokeMember("Priority", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          // The priority is forwarded unchecked, and the automation object decides which values it
          // accepts.
          this.value.GetType()
          .InvokeMember("Priority", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets whether to hide the specified style when it isn't being 
    ///           used in the document.
    /// </summary>
    public bool UnhideWhenUsed
    {
      get
      {
        try
        {
          // Unboxed directly to bool.
          return (bool)value.GetType()
          .InvokeMember("UnhideWhenUsed", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          this.value.GetType()
          .InvokeMember("UnhideWhenUsed", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns or sets whether the style is available in the Quick Style 
    ///           gallery
    /// </summary>
    public bool QuickStyle
    {
      get
      {
        try
        {
          // Unboxed directly to bool.
          return (bool)value.GetType()
          .InvokeMember("QuickStyle", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }

      set
      {
        try
        {
          this.value.GetType()
          .InvokeMember("QuickStyle", BindingFlags.SetProperty,
          null, this.value, new object[] { value });
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }

    /// <summary>
    /// Returns <c>true</c> if the style is linked with another quick style
    /// </summary>
    public bool Linked
    {
      get
      {
        try
        {
          // Read-only here. Unboxed directly to bool.
          return (bool)value.GetType()
          .InvokeMember("Linked", BindingFlags.GetProperty,
          null, value, null);
        }

        catch(TargetInvocationException ex)
        {
          throw ex.InnerException;
        }
      }
    }
  }
}
