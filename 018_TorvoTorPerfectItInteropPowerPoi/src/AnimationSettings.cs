using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
/// <summary>
/// Late-bound wrapper around the animation settings of a shape. Getters that return objects build
/// new wrappers on each call.
/// </summary>
public class AnimationSettings {
	
	///<summary>
	///Animation settings for a shape
	///</summary>
	internal object value;
	
	///<summary>
	///Default constructor
	///</summary>
	public AnimationSettings(object value)
	{
		this.value = value;
	}
		
	///<summary>
	///Gets the original interface type from Microsoft.Office.Interop.PowerPoint. Use this property if you need access to any functionality that is not available through the officially supported interface.
	///</summary>
	[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
	public object VSTOObject {
		get {
			return this.value;
		}
	}

	
	///<summary>
	///Returns an Application object that represents the creator of the specified object. Read-only.
	///</summary>
	///<remarks>
 ///Read-only
 ///</remarks>
	public Application Application {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Application",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		if (Result != null) {
			// A new wrapper is built per read; a null result is returned as null instead of an
			// empty wrapper.
			return new Application(Result);
		} else {
			return null;
		}
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	/// <summary>
	/// Returns a object object
	/// </summary>
	/// <value>The object object</value>
	public object Parent {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Parent",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		if (Result != null) {
			return Result;
		} else {
			return null;
		}
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Returns a ColorFormat object that represents the animation dim color for the shape's text.
	///</summary>
	///<remarks>
 ///Read-only
 ///</remarks>
	public ColorFormat DimColor {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "DimColor",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		if (Result != null) {
			// DimColor has no setter here; colour changes go through the returned ColorFormat
			// wrapper, which shares the same COM object.
			return new ColorFormat(Result);
		} else {
			return null;
		}
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Returns a SoundEffect object that represents the sound associated with the animation.
	///</summary>
	///<remarks>
 ///Read-only
 ///</remarks>
	public SoundEffect SoundEffect {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "SoundEffect",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		if (Result != null) {
			// Wrapped afresh each time; the SoundEffect is changed through the wrapper, not by
			// replacing it.
			return new SoundEffect(Result);
		} else {
			return null;
		}
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Returns or sets how the shape's text appears when it moves onto the slide.
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public PpEntryEffect EntryEffect {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "EntryEffect",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		// PowerPoint enums are unboxed through int before conversion; keep this pattern if more
		// enum properties are added.
		return (PpEntryEffect)(int)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "EntryEffect",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { (int)value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Returns or sets what the shape does after it has finished animating.
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public PpAfterEffect AfterEffect {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "AfterEffect",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (PpAfterEffect)(int)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "AfterEffect",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { (int)value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Returns or sets the order in which the shape is animated
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public Int32 AnimationOrder {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "AnimationOrder",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		// Unboxed as Int32; a result of another numeric type throws InvalidCastException.
		return (Int32)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "AnimationOrder",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Returns or sets the advance mode for animations.
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public PpAdvanceMode AdvanceMode {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "AdvanceMode",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (PpAdvanceMode)(int)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "AdvanceMode",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { (int)value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Returns or sets the amount of time, in seconds, between the end of the previous object click event and the start of the animation.
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public float AdvanceTime {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "AdvanceTime",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		// Unboxing requires a single-precision result; seconds arrive as float, not double.
		return (float)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "AdvanceTime",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Returns a PlaySettings object that represents the sound that is played during the slide show after the associated shape is animated
	///</summary>
	///<remarks>
 ///Read-only
 ///</remarks>
	public PlaySettings PlaySettings {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "PlaySettings",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		if (Result != null) {
			// Each read yields a new PlaySettings wrapper over the current COM object.
			return new PlaySettings(Result);
		} else {
			return null;
		}
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Specifies how the shape's text is animated
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public PpTextLevelEffect TextLevelEffect {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "TextLevelEffect",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (PpTextLevelEffect)(int)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "TextLevelEffect",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { (int)value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Returns or sets the effect to be used to animate word-by-word text in the animated shape.
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public PpTextUnitEffect TextUnitEffect {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "TextUnitEffect",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (PpTextUnitEffect)(int)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "TextUnitEffect",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { (int)value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///True if a shape is animated
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public Microsoft.Office.Core.MsoTriState Animate {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Animate",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		// Office enums are unboxed directly, not via int, unlike the PowerPoint enums in this
		// class.
		return (Microsoft.Office.Core.MsoTriState)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "Animate",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///True if the background of the specified shape is animated
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public Microsoft.Office.Core.MsoTriState AnimateBackground {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "AnimateBackground",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (Microsoft.Office.Core.MsoTriState)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "AnimateBackground",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///True if the text of the animated shape is built in reverse order.
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public Microsoft.Office.Core.MsoTriState AnimateTextInReverse {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "AnimateTextInReverse",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (Microsoft.Office.Core.MsoTriState)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "AnimateTextInReverse",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Returns or sets the effect to be used to animate the individual parts of a chart.
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public PpChartUnitEffect ChartUnitEffect {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "ChartUnitEffect",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		// Same int-first unboxing as the other PowerPoint enums in this class.
		return (PpChartUnitEffect)(int)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "ChartUnitEffect",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { (int)value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
  
}
}
