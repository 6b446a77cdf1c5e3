using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
      /// <summary>
      /// Wraps a late-bound inline-shapes collection; every member forwards by name through
      /// reflection, so errors in names or arguments appear only at run time.
      /// </summary>
      public class InlineShapes : IEnumerable<InlineShape> {
        internal Object value;
        public IEnumerator<InlineShape> GetEnumerator() {
          // A non-IEnumerator result from Word becomes a null passed to InlineShapeEnumerator.
          return new InlineShapeEnumerator(value.GetType().InvokeMember("GetEnumerator",
            BindingFlags.InvokeMethod, null, value, null) as IEnumerator);
        }
        IEnumerator IEnumerable.GetEnumerator() {
          return this.GetEnumerator();
        }
        public InlineShapes(Object value) {
          // No null check is made here, so a null value fails later on the first member access.
          this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject {
          get {
            return this.value;
          }
        }
      		/// <summary>
		/// Returns an InlineShape object that represents the new picture. Returns Nothing if the picture 
		/// doesn't  fit in the specified range.
		/// </summary>
		/// <param name="FileName">
		/// Required String.The file name of the graphic to consider as the "picture".
		/// </param>
		/// <param name="LinkToFile">
		/// Optional Variant.True to link the picture to the file. If LinkToFile is True, Microsoft Word 
		/// inserts a copy of  the file with a link back to the original file. If LinkToFile is False, Word 
		/// simply inserts a copy of the file. The default value is False.
		/// </param>
		/// <param name="SaveWithDocument">
		/// Optional Variant.True to save the linked graphic with the document. Applies only if LinkToFile is 
		/// True.
		/// </param>
		/// <param name="Range">
		/// Optional Variant.The graphic is inserted in place of the range. If unspecified, the graphic is 
		/// inserted at the current cursor location. However, if the range is collapsed to its starting 
		/// character position, the graphic is inserted at the beginning of the range.
		/// </param>
        public InlineShape AddPicture([In,MarshalAs(UnmanagedType.Struct)] string FileName, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object LinkToFile, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object SaveWithDocument, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object Range) {
          // The array order must match the positional parameter order of Word's AddPicture;
          // omitted optionals arrive as whatever the caller passed, including null.
          var paramArray = new Object[] {
            FileName,
            LinkToFile,
            SaveWithDocument,
            Range};
          try {
            // A null result is passed on as null, which callers must handle because Word may
            // insert nothing when the picture does not fit.
            var returnItem = this.value.GetType().InvokeMember("AddPicture", BindingFlags.InvokeMethod, null, this.value, paramArray);
            if (returnItem != null) {
              return new InlineShape(returnItem);
            }
            return null;
          } catch( System.Reflection.TargetInvocationException i ) {
            // Only the reflection wrapper is removed; the COM error underneath reaches the caller
            // unchanged.
            throw i.InnerException;
          }
        }
      		/// <summary>
		/// Returns an InlineShape object that represents the new OLE object.
		/// </summary>
		/// <param name="ClassType">
		/// Optional Variant.The type of OLE object. This should be the class name of the server application 
		/// first,  followed by the server application's OLE object type. Any OLE object recognized by the 
		/// server application can be  inserted. Class names (followed by object types) include the 
		/// following: Adobe Acrobat Document, AcroExch.Document Microsoft Excel Chart, Excel.Chart 
		/// Microsoft Excel Worksheet, Excel.Sheet Microsoft Graph Chart, MSGraph.Chart Microsoft 
		/// Organization Chart 2.0  , MSOrgChart MicrosoftProject.Document.6, 
		/// MicrosoftProject.Document.6 Microsoft Equation 3.0, Equation.3 If the  object is based on the 
		/// contents of a file, you should specify an empty string (" ") for ClassType  and  use FileName to 
		/// specify the object's file.
		/// </param>
		/// <param name="FileName">
		/// Optional Variant.The file that contains the object that will be created.
		/// </param>
		/// <param name="LinkToFile">
		/// Optional Variant.True to link the object to the file. If LinkToFile is True, Microsoft Word 
		/// inserts a copy of  the file with a link back to the original file. If LinkToFile is False, Word 
		/// simply inserts a copy of the file. Applies only if FileName is specified. The default value is 
		/// False.
		/// </param>
		/// <param name="DisplayAsIcon">
		/// Optional Variant.True to show the object as an icon instead of as the actual OLE object.The 
		/// default value is False
		/// </param>
		/// <param name="IconFileName">
		/// Optional Variant.The file that contains the icon. Applies only if DisplayAsIcon is True.
		/// </param>
		/// <param name="IconIndex">
		/// Optional Variant.The icon within IconPath to use as the icon. The default value is 0. Applies only 
		/// if DisplayAsIcon is True and IconPath is a valid executable file.
		/// </param>
		/// <param name="IconLabel">
		/// Optional Variant.The caption below the icon. Applies only when DisplayAsIcon is True. If 
		/// DisplayAsIcon is True and you omit this argument, Microsoft Word uses IconPath as the caption.
		/// </param>
		/// <param name="Range">
		/// Optional Variant.The OLE object is inserted in place of the range. If unspecified, the object is 
		/// inserted at the current cursor location. However, if the range is collapsed to its starting 
		/// character position, the OLE object is inserted at the beginning of the range.
		/// </param>
        public InlineShape AddOLEObject([In,Optional,MarshalAs(UnmanagedType.Struct)] Object ClassType, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object FileName, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object LinkToFile, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object DisplayAsIcon, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object IconFileName, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object IconIndex, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object IconLabel, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object Range) {
          // Eight arguments are forwarded in Word's positional order; swapping any two silently
          // passes values to the wrong parameter.
          var paramArray = new Object[] {
            ClassType,
            FileName,
            LinkToFile,
            DisplayAsIcon,
            IconFileName,
            IconIndex,
            IconLabel,
            Range};
          try {
            // AddOLEObject is invoked by name, so the member must exist on the wrapped object's
            // runtime type.
            var returnItem = this.value.GetType().InvokeMember("AddOLEObject", BindingFlags.InvokeMethod, null, this.value, paramArray);
            if (returnItem != null) {
              return new InlineShape(returnItem);
            }
            return null;
          } catch( System.Reflection.TargetInvocationException i ) {
            throw i.InnerException;
          }
        }
      		/// <summary>
		/// Returns an InlineShape object that represents the new OLE control.
		/// </summary>
		/// <param name="ClassType">
		/// Optional Variant.The programmatic identifier or class identifier of the OLE control to be created. 
		/// Microsoft Forms 2.0 Combo Box {8BD21D30-EC42-11CE-9E0D-00AA006002F3} 
		/// Microsoft Forms 2.0 Text Box {8BD21D10-EC42-11CE-9E0D-00AA006002F3} Microsoft Forms 2.0 Checkbox 
		/// {8BD21D50-EC42-11CE-9E0D-00AA006002F3} Microsoft Forms 2.0 Spinner {79176FB0-B7F2-11CE-97EF-00AA006D2776} 
		/// Microsoft Forms 2.0 Command Button {D7053240-CE69-11CD-A777-00DD01143C57} Microsoft Forms 2.0 
		/// Option Button {8BD21D40-EC42-11CE-9E0D-00AA006002F3} Microsoft Forms 2.0 Toggle Button {8BD21D00-EC42-11CE-9E0D-00AA006002F3} 
		/// For example, you would insert a form text 
		/// field  using the following code: Sub InsertControl() Dim strClassType As String strClassType = 
		/// "{8BD21D10-EC42-11CE-9E0D-00AA006002F3}" ActiveDocument.InlineShapes.AddOLEControl  ClassType:= 
		/// strClassType End Sub
		/// </param>
		/// <param name="Range">
		/// Optional Variant.The OLE object is inserted in place of the range. If unspecified, the object is 
		/// inserted at the current cursor location. However, if the range is collapsed to its starting 
		/// character position, the OLE object is inserted at the beginning of the range.
		/// </param>
        public InlineShape AddOLEControl([In,Optional,MarshalAs(UnmanagedType.Struct)] Object ClassType, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object Range) {
          // ClassType and Range are forwarded as given; any value Word rejects raises its COM
          // error.
          var paramArray = new Object[] {
            ClassType,
            Range};
          try {
            var returnItem = this.value.GetType().InvokeMember("AddOLEControl", BindingFlags.InvokeMethod, null, this.value, paramArray);
            if (returnItem != null) {
              return new InlineShape(returnItem);
            }
            return null;
          } catch( System.Reflection.TargetInvocationException i ) {
            throw i.InnerException;
          }
        }
        		/// <summary>
		/// Creates a new shape of the appropriate type to replace the specified range. Returns an InlineShape 
		/// object  that represents the new shape.
		/// </summary>
		/// <param name="Range">The original range - the picture, object or control in this range is replaced.</param>
        public InlineShape New([In,MarshalAs(UnmanagedType.Struct)] Range Range) {
          // The raw object is unwrapped from the Range wrapper; a null Range throws
          // NullReferenceException here, before Word is called.
          var paramArray = new object[] {Range.value};
                  try {
            // The call goes to a Word member named New, not to a constructor.
            var returnItem = this.value.GetType().InvokeMember("New", BindingFlags.InvokeMethod, null, this.value, paramArray);
            if (returnItem != null) {
              return new InlineShape(returnItem);
            }
            return null;
          } catch( System.Reflection.TargetInvocationException i ) {
            throw i.InnerException;
          }
        }
      		/// <summary>
		/// Inserts a horizontal line at the current selection position.Returns an InlineShape object that 
		/// represents  the new line.
		/// </summary>
		/// <param name="FileName">The location of the graphic. </param>
		/// <param name="Range">
		/// Optional Object. Specifies the insertion point. Horizontal lines must be inserted at a point 
		/// between  paragraphs  will not work in a table, a header/footer, in text box or when range includes 
		/// a paragraph mark
		/// </param>
        public InlineShape AddHorizontalLine([In,MarshalAs(UnmanagedType.Struct)] string FileName, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object Range) {
          // FileName is placed first and Range second, matching Word's positional order.
          var paramArray = new Object[] {
            FileName,
            Range};
          try {
            var returnItem = this.value.GetType().InvokeMember("AddHorizontalLine", BindingFlags.InvokeMethod, null, this.value, paramArray);
            if (returnItem != null) {
              return new InlineShape(returnItem);
            }
            return null;
          } catch( System.Reflection.TargetInvocationException i ) {
             throw i.InnerException;
          }
        }
      		/// <summary>
		/// Inserts a horizontal line at the current selection position. The line is the standard Microsoft 
		/// Word's  double grey line.
		/// </summary>
        public InlineShape AddHorizontalLineStandard([In,Optional,MarshalAs(UnmanagedType.Struct)] Object Range) {
          // Range alone is forwarded; it is passed positionally even when the caller leaves it
          // null.
          var paramArray = new Object[] {Range};
          try {
            var returnItem = this.value.GetType().InvokeMember("AddHorizontalLineStandard", BindingFlags.InvokeMethod, null, this.value, paramArray);
            if (returnItem != null) {
              return new InlineShape(returnItem);
            }
            return null;
          } catch(System.Reflection.TargetInvocationException i ) {
            throw i.InnerException;
          }
        }
      		/// <summary>
		/// <p>Returns an InlineShape object that represents the new picture. Returns Nothing if the picture 
		/// doesn't  fit in the specified range.</p>
		/// </summary>
		/// <param name="FileName"> The file name of the graphic to be used as a picture bullet or image.</param>
		/// <param name="Range">A range of list items. The pictures are added at the start of the range.</param>
        public InlineShape AddPictureBullet([In,MarshalAs(UnmanagedType.Struct)] string FileName, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object Range) {
          // The file name comes first and the list range second, matching the positional order
          // expected by Word.
          var paramArray = new object[] {
            FileName,
            Range};
          try {
            var returnItem = this.value.GetType().InvokeMember("AddPictureBullet", BindingFlags.InvokeMethod, null, this.value, paramArray);
            if (returnItem != null) {
              return new InlineShape(returnItem);
            }
            return null;
          } catch (System.Reflection.TargetInvocationException i) {
            throw i.InnerException;
          }
        }
        /// <summary>
        /// <p>Returns an InlineShape object that represents the new SmartArt graphic.</p>
        /// </summary>
        /// <param name="Layout">The layout to be used for the smart art.</param>
        /// <param name="Range">The location in the document where the new smart art will be added.</param>
        public InlineShape AddSmartArt([In,MarshalAs(UnmanagedType.Struct)] global::Microsoft.Office.Core.SmartArtLayout Layout, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object Range) {
          // Layout is an interop object passed through unwrapped, unlike Range in New, which is
          // unwrapped first.
          var paramArray = new Object[] {
            Layout,
            Range};
          try {
            var returnItem = this.value.GetType().InvokeMember("AddSmartArt", BindingFlags.InvokeMethod, null, this.value, paramArray);
            if (returnItem != null) {
              return new InlineShape(returnItem);
            }
            return null;
          } catch( System.Reflection.TargetInvocationException i ) {
            throw i.InnerException;
          }
        }
      		/// <summary>
		/// <p>Returns an InlineShape object that represents the new web video. Returns Nothing if the web video doesn't fit in the specified range.</p>
		/// </summary>
		/// <param name="EmbedCode">The Embed code from onlinevideo.microsoft.com.</param>
		/// <param name="VideoWidth">The width of the video. This value is overridden by the width specified in the Embed code.</param>
		/// <param name="VideoHeight">The height of the video. This value is overridden by the height specified in the Embed code.</param>
		/// <param name="PosterFrameImage">
								/// <para>The Poster Frame image file name. Can be </para>
								/// <para>local or remote. The Poster Frame image is what the user sees</para>
								/// <para>before pressing play.</para>
		/// </param>
		/// <param name="Url">
								/// <para>The Url to launch when the video player is</para>
								/// <para>clicked. Word stores the address as a field.</para>
		/// </param>
		/// <param name="Range">The Range of the inline shape. Web Video can only be inserted inline.</param>
        public InlineShape AddWebVideo([In,MarshalAs(UnmanagedType.Struct)] string EmbedCode, [In,MarshalAs(UnmanagedType.Struct)] Object VideoWidth, [In,MarshalAs(UnmanagedType.Struct)] Object VideoHeight, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object PosterFrameImage, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object Url, [In,Optional,MarshalAs(UnmanagedType.Struct)] Object Range) {
          // All six arguments are forwarded in order, with optional ones passed as the caller left
          // them.
          var paramArray = new Object[] {
            EmbedCode,
            VideoWidth,
            VideoHeight,
            PosterFrameImage,
            Url,
            Range};
          try {
            var returnItem = this.value.GetType().InvokeMember("AddWebVideo", BindingFlags.InvokeMethod, null, this.value, paramArray);
            if (returnItem != null) {
              return new InlineShape(returnItem);
            }
            return null;
          } catch( System.Reflection.TargetInvocationException i ) {
            throw i.InnerException;
          }
        }
      		/// <summary>
		/// Returns an Application object that represents the Microsoft Office  Microsoft Word application. Read-only.
		/// </summary>
        public Application Application { get {
              try {
                // Word's Application is wrapped only when non-null, so callers may receive null.
                var returnItem = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                if (returnItem != null) {
                  return new Application(returnItem);
                }
                return null;
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        public int Creator { get {
              try {
                // The boxed result must be an int or the unboxing cast throws
                // InvalidCastException.
                return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        /// <summary>
        /// Returns the parent object for the specified collection of inline shapes. Read-only Object.
        /// </summary>
        public Object Parent { get {
              try {
                // Parent is returned as the raw late-bound object because its type varies.
                var returnItem = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                if (returnItem != null) {
                  return returnItem;
                }
                return null;
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        /// <summary>
        /// Returns the number of shapes in the collection.
        /// </summary>
        public int Count { get {
              try {
                // Count is fetched on every access; loops that insert shapes while reading it see
                // the value change.
                return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
              } catch( System.Reflection.TargetInvocationException i ) {
                throw i.InnerException;
              }
            } }
        public InlineShape this[ int i ] { get {
              try {
                // The result is wrapped with no null check, unlike the Add methods, so a null item
                // yields a wrapper holding null.
                return new InlineShape(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new Object[] {
                      i}));
              } catch( System.Reflection.TargetInvocationException e ) {
                throw e.InnerException;
              }
            } }
      }}
