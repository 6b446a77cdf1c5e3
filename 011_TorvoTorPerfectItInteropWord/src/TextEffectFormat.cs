/*
 * Exposes the text-effect properties of a wrapped object as typed members, resolving each one by
 * name at run time with reflection. Getters use GetProperty and cast or unbox the result. Setters
 * use SetProperty with the new value as the single argument, and ToggleVerticalText uses
 * InvokeMethod with no arguments. Nothing is cached between calls, so every read and write goes
 * straight to the wrapped object. A TargetInvocationException from any call is unwrapped and its
 * inner exception rethrown.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	public class TextEffectFormat
	{
		/// <summary>
		/// Target of every reflective call; assigned once by the constructor with no null check.
		/// </summary>
		internal object value;
		public TextEffectFormat(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Hands out the raw wrapped object for callers that need members this class does not
		/// expose; being marked obsolete, each use produces a compiler warning.
		/// </summary>
		[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return value;
			}
		}

		public void ToggleVerticalText()
		{
			try
			{
				// Null args means no arguments are passed; any return value from the invoked
				// method is discarded.
				value.GetType().InvokeMember("ToggleVerticalText", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				// Rethrowing InnerException surfaces the error raised by the invoked member itself
				// instead of the reflection wrapper; the rethrown exception's stack trace is reset
				// to this point.
				throw ex.InnerException;
			}
		}

		public Application Application
		{
			get
			{
				try
				{
					object _value = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
					// Each read builds a new Application wrapper, so two reads do not return the
					// same instance; a null result stays null.
					if (_value != null)
						return new Application(_value);
					else 
						return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public int Creator
		{
			get
			{
				try
				{
					 // Unboxes to int; a null or non-int result throws here rather than returning
					 // a default.
					 return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object Parent
		{
			get
			{
				try
				{
					// Returned as a plain object, unlike Application, which gets wrapped.
					object _value = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (_value != null)
						return _value; 
					else 
						return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTextEffectAlignment Alignment
		{
			get
			{
				try
				{
					 // Unboxing a boxed integer to an enum succeeds when the enum's underlying
					 // type matches; the number is not checked against the defined members, so an
					 // undefined value passes through unchanged.
					 return (Microsoft.Office.Core.MsoTextEffectAlignment)value.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					// Inside a setter the bare name value means the assigned value, so the wrapped
					// object has to be named this.value; the new value travels boxed as the one
					// element of the argument array.
					this.value.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState FontBold
		{
			get
			{
				try
				{
					 return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("FontBold", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("FontBold", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState FontItalic
		{
			get
			{
				try
				{
					 return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("FontItalic", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("FontItalic", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string FontName
		{
			get
			{
				try
				{
					object _value = value.GetType().InvokeMember("FontName", System.Reflection.BindingFlags.GetProperty, null, value, null);
					// The null check lets a null property come back as a null string; a non-string
					// result makes the cast throw InvalidCastException.
					if (_value != null)
						return (string)_value; 
					else 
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
					// No validation happens here, so null or empty names reach the target
					// unchanged.
					this.value.GetType().InvokeMember("FontName", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public float FontSize
		{
			get
			{
				try
				{
					 // Unboxing must match the boxed type exactly: the result has to be a boxed
					 // float, so a boxed double would throw InvalidCastException rather than
					 // convert.
					 return (float)value.GetType().InvokeMember("FontSize", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					// The float is boxed as float, so the target receives a single-precision
					// value.
					this.value.GetType().InvokeMember("FontSize", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState KernedPairs
		{
			get
			{
				try
				{
					 return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("KernedPairs", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("KernedPairs", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState NormalizedHeight
		{
			get
			{
				try
				{
					 return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("NormalizedHeight", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("NormalizedHeight", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoPresetTextEffectShape PresetShape
		{
			get
			{
				try
				{
					 return (Microsoft.Office.Core.MsoPresetTextEffectShape)value.GetType().InvokeMember("PresetShape", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					// As with Alignment, the setter sends the enum boxed, with no range check
					// against the enum's members.
					this.value.GetType().InvokeMember("PresetShape", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoPresetTextEffect PresetTextEffect
		{
			get
			{
				try
				{
					 return (Microsoft.Office.Core.MsoPresetTextEffect)value.GetType().InvokeMember("PresetTextEffect", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("PresetTextEffect", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState RotatedChars
		{
			get
			{
				try
				{
					 return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("RotatedChars", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("RotatedChars", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string Text
		{
			get
			{
				try
				{
					object _value = value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.GetProperty, null, value, null);
					// Same null pass-through as FontName: a null result yields null rather than an
					// empty string.
					if (_value != null)
						return (string)_value; 
					else 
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
					// The assigned text is forwarded unchanged; no trimming or length check is
					// applied.
					this.value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public float Tracking
		{
			get
			{
				try
				{
					 // The same exact-unboxing rule as FontSize applies: only a boxed float is
					 // accepted.
					 return (float)value.GetType().InvokeMember("Tracking", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					// Each set is an immediate late-bound call; nothing is cached, so a later get
					// reads back whatever the target now reports.
					this.value.GetType().InvokeMember("Tracking", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
