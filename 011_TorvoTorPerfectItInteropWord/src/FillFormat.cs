/*
 * Wraps a late-bound host fill object and forwards its methods and properties to it by name
 * through reflection, so no compile-time reference to the host type is needed. Each method packs
 * its arguments into an object array in the host's positional order and calls InvokeMember with
 * InvokeMethod. Getters use GetProperty and setters use SetProperty. Getters that yield other host
 * objects either wrap them in Application or ColorFormat or cast them directly, and pass null
 * through unchanged. The class keeps no state beyond the wrapped object.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	using System;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using Microsoft.Office.Core;
	using Microsoft.Vbe.Interop;
	using VBIDE = Microsoft.Vbe.Interop;

	public class FillFormat
	{
		/// <summary>
		/// The host object that every member reflects on. It is never null-checked, so a null here
		/// makes each member throw NullReferenceException at GetType.
		/// </summary>
		internal object value;
		
		/// <summary>
		/// Stores the object as given without checking its type, so a wrong object only fails
		/// later, when a member is first invoked on it.
		/// </summary>
		public FillFormat(object value)
        {
			this.value = value;
		}
		
		/// <summary>
		/// Hands out the raw wrapped object, so callers can reach host members this wrapper does
		/// not forward.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get {
				return this.value;
			}
		}
		
		public void Background()
        {
			// Method call Background
			try {
				// A null argument array makes InvokeMember call the host method with no arguments.
				this.value.GetType().InvokeMember("Background", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch(TargetInvocationException ex) {
				// Reflection wraps any exception thrown inside the host member in
				// TargetInvocationException. Rethrowing InnerException lets callers catch the
				// host's own exception type instead, and every member below repeats this pattern.
				throw ex.InnerException;
			}
		}
		
		public void OneColorGradient([InAttribute()] [MarshalAs(UnmanagedType.Struct)] MsoGradientStyle Style, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] int Variant, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] float Degree)
        {
			// Slots follow the host method's positional order, Style then Variant then Degree.
			// Reordering them would hand values to the wrong host parameters, because InvokeMember
			// binds by position here.
			object[] parameters = new object[3];
			parameters[0] = Style;
			parameters[1] = Variant;
			parameters[2] = Degree;
			// Method call OneColorGradient
			try {
				this.value.GetType().InvokeMember("OneColorGradient", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch(TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		
		public void Patterned([InAttribute()] [MarshalAs(UnmanagedType.Struct)] MsoPatternType Pattern)
        {
			// One slot holding the boxed pattern enum, the only argument the host method receives.
			object[] parameters = new object[1];
			parameters[0] = Pattern;
			// Method call Patterned
			try {
				this.value.GetType().InvokeMember("Patterned", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch(TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		
		public void PresetGradient([InAttribute()] [MarshalAs(UnmanagedType.Struct)] MsoGradientStyle Style, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] int Variant, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] MsoPresetGradientType PresetGradientType)
        {
			// Same three-slot layout as OneColorGradient, with the preset gradient type in the
			// third slot where the degree was.
			object[] parameters = new object[3];
			parameters[0] = Style;
			parameters[1] = Variant;
			parameters[2] = PresetGradientType;
			// Method call PresetGradient
			try {
				this.value.GetType().InvokeMember("PresetGradient", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch(TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		
		public void PresetTextured([InAttribute()] [MarshalAs(UnmanagedType.Struct)] MsoPresetTexture PresetTexture)
        {
			// The texture enum is boxed into the single slot and forwarded unchanged.
			object[] parameters = new object[1];
			parameters[0] = PresetTexture;
			// Method call PresetTextured
			try {
				this.value.GetType().InvokeMember("PresetTextured", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch(TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		
		public void Solid()
        {
			// Method call Solid
			try {
				// Takes no arguments, like Background, so null is passed as the argument array.
				this.value.GetType().InvokeMember("Solid", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch(TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		
		public void TwoColorGradient([InAttribute()] [MarshalAs(UnmanagedType.Struct)] MsoGradientStyle Style, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] int Variant)
        {
			// Only two slots are sent here: unlike the other gradient methods, no third value is
			// passed.
			object[] parameters = new object[2];
			parameters[0] = Style;
			parameters[1] = Variant;
			// Method call TwoColorGradient
			try {
				this.value.GetType().InvokeMember("TwoColorGradient", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch(TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		
		public void UserPicture([InAttribute()] [MarshalAs(UnmanagedType.Struct)] string PictureFile)
        {
			// The path string goes to the host exactly as given; this wrapper does no check on it,
			// so an empty or null path reaches the host unchanged.
			object[] parameters = new object[1];
			parameters[0] = PictureFile;
			// Method call UserPicture
			try {
				this.value.GetType().InvokeMember("UserPicture", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch(TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		
		public void UserTextured([InAttribute()] [MarshalAs(UnmanagedType.Struct)] string TextureFile)
        {
			// Same pass-through as UserPicture: the texture file path is forwarded without any
			// check.
			object[] parameters = new object[1];
			parameters[0] = TextureFile;
			// Method call UserTextured
			try {
				this.value.GetType().InvokeMember("UserTextured", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch(TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		
		public Application Application {
			get {
				//Property get
				try {
					object returnItem = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
					// Wrapping only a non-null result lets callers test the property for null,
					// instead of receiving an Application built around nothing.
					if ((returnItem != null)) {
						return new Application(returnItem);
					}
					else {
						return null;
					}
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public int Creator {
			get {
				//Property get
				try {
					// The cast unboxes the result, so the host must return a boxed int. Any other
					// boxed numeric type throws InvalidCastException rather than being converted.
					return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public object Parent {
			get {
				//Property get
				try {
					object returnItem = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
					if ((returnItem != null)) {
						// Parent is handed back untyped and unwrapped, unlike Application, so
						// callers must cast it or reflect on it themselves.
						return returnItem;
					}
					else {
						return null;
					}
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public ColorFormat BackColor {
			get {
				//Property get
				try {
					object returnItem = this.value.GetType().InvokeMember("BackColor", BindingFlags.GetProperty, null, this.value, null);
					if ((returnItem != null)) {
						// Each read builds a fresh ColorFormat around whatever the host returns,
						// so two reads give two distinct wrapper instances.
						return new ColorFormat(returnItem);
					}
					else {
						return null;
					}
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public ColorFormat ForeColor {
			get {
				//Property get
				try {
					object returnItem = this.value.GetType().InvokeMember("ForeColor", BindingFlags.GetProperty, null, this.value, null);
					if ((returnItem != null)) {
						// Built the same way as BackColor: a new ColorFormat per read, or null
						// when the host returns null.
						return new ColorFormat(returnItem);
					}
					else {
						return null;
					}
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public MsoGradientColorType GradientColorType {
			get {
				//Property get
				try {
					return ((MsoGradientColorType)(this.value.GetType().InvokeMember("GradientColorType", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public float GradientDegree {
			get {
				//Property get
				try {
					// Unboxes to float, so a host value boxed as double would throw
					// InvalidCastException. The other float getters below share this rule.
					return ((float)(this.value.GetType().InvokeMember("GradientDegree", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public MsoGradientStyle GradientStyle {
			get {
				//Property get
				try {
					return ((MsoGradientStyle)(this.value.GetType().InvokeMember("GradientStyle", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public int GradientVariant {
			get {
				//Property get
				try {
					return ((int)(this.value.GetType().InvokeMember("GradientVariant", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public MsoPatternType Pattern {
			get {
				//Property get
				try {
					return ((MsoPatternType)(this.value.GetType().InvokeMember("Pattern", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public MsoPresetGradientType PresetGradientType {
			get {
				//Property get
				try {
					return ((MsoPresetGradientType)(this.value.GetType().InvokeMember("PresetGradientType", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public MsoPresetTexture PresetTexture {
			get {
				//Property get
				try {
					return ((MsoPresetTexture)(this.value.GetType().InvokeMember("PresetTexture", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public string TextureName {
			get {
				//Property get
				try {
					object returnItem = this.value.GetType().InvokeMember("TextureName", BindingFlags.GetProperty, null, this.value, null);
					if ((returnItem != null)) {
						// A non-null result is cast to string, and a null result stays null, so
						// callers must allow for a missing texture name.
						return ((string)(returnItem));
					}
					else {
						return null;
					}
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public MsoTextureType TextureType {
			get {
				//Property get
				try {
					return ((MsoTextureType)(this.value.GetType().InvokeMember("TextureType", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public float Transparency {
			get {
				//Property get
				try {
					return ((float)(this.value.GetType().InvokeMember("Transparency", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				//Property set
				try {
					// Inside a setter, value is the assigned argument rather than the field, which
					// is reached only as this.value. The new value is sent as a one-element
					// argument array.
					this.value.GetType().InvokeMember("Transparency", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public MsoFillType Type {
			get {
				//Property get
				try {
					return ((MsoFillType)(this.value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public MsoTriState Visible {
			get {
				//Property get
				try {
					return ((MsoTriState)(this.value.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				//Property set
				try {
					// Same setter shape as Transparency: the assigned tri-state value goes as the
					// only element of the argument array.
					this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public GradientStops GradientStops {
			get {
				//Property get
				try {
					object returnItem = this.value.GetType().InvokeMember("GradientStops", BindingFlags.GetProperty, null, this.value, null);
					if ((returnItem != null)) {
						// The host object is cast rather than wrapped, so it must itself be a
						// GradientStops or the cast throws InvalidCastException. A null result
						// still comes back as null.
						return ((GradientStops)(returnItem));
					}
					else {
						return null;
					}
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public float TextureOffsetX {
			get {
				//Property get
				try {
					return ((float)(this.value.GetType().InvokeMember("TextureOffsetX", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				//Property set
				try {
					// Reads and writes of the offset, alignment, scale and tile properties all go
					// to the host by name. Because nothing is cached here, a get after a set
					// returns what the host now reports.
					this.value.GetType().InvokeMember("TextureOffsetX", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public float TextureOffsetY {
			get {
				//Property get
				try {
					return ((float)(this.value.GetType().InvokeMember("TextureOffsetY", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				//Property set
				try {
					this.value.GetType().InvokeMember("TextureOffsetY", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public MsoTextureAlignment TextureAlignment {
			get {
				//Property get
				try {
					return ((MsoTextureAlignment)(this.value.GetType().InvokeMember("TextureAlignment", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				//Property set
				try {
					this.value.GetType().InvokeMember("TextureAlignment", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public float TextureHorizontalScale {
			get {
				//Property get
				try {
					return ((float)(this.value.GetType().InvokeMember("TextureHorizontalScale", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				//Property set
				try {
					this.value.GetType().InvokeMember("TextureHorizontalScale", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public float TextureVerticalScale {
			get {
				//Property get
				try {
					return ((float)(this.value.GetType().InvokeMember("TextureVerticalScale", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				//Property set
				try {
					this.value.GetType().InvokeMember("TextureVerticalScale", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public MsoTriState TextureTile {
			get {
				//Property get
				try {
					return ((MsoTriState)(this.value.GetType().InvokeMember("TextureTile", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				//Property set
				try {
					this.value.GetType().InvokeMember("TextureTile", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public MsoTriState RotateWithObject {
			get {
				//Property get
				try {
					return ((MsoTriState)(this.value.GetType().InvokeMember("RotateWithObject", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				//Property set
				try {
					this.value.GetType().InvokeMember("RotateWithObject", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public PictureEffects PictureEffects {
			get {
				//Property get
				try {
					object returnItem = this.value.GetType().InvokeMember("PictureEffects", BindingFlags.GetProperty, null, this.value, null);
					if ((returnItem != null)) {
						// Handled like GradientStops: the host object is cast directly instead of
						// wrapped, and null passes through.
						return ((PictureEffects)(returnItem));
					}
					else {
						return null;
					}
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public float GradientAngle {
			get {
				//Property get
				try {
					return ((float)(this.value.GetType().InvokeMember("GradientAngle", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				//Property set
				try {
					// The last setter, written the same way as the others: the setter's value
					// argument goes in a one-element array under the GradientAngle property name.
					this.value.GetType().InvokeMember("GradientAngle", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
				}
				catch(TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
	}
}
