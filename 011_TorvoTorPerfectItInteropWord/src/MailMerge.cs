/*
 * Wraps a late-bound mail merge object held in one field and forwards every method call and
 * property access to it by name through Type.InvokeMember, so this code needs no compile-time
 * reference to the target's type. Each method packs its parameters into an object array in
 * declaration order and invokes the member of the same name. Each property getter reads the
 * property of the same name and converts the result to a string, bool, int, enum or another
 * wrapper class; each setter sends a one-element array. Every call catches
 * TargetInvocationException and rethrows its inner exception, so callers see the error raised by
 * the wrapped object rather than the reflection wrapper. The only state is the wrapped object,
 * which the constructor stores.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>Provides access to a document's mail merge functionality.</summary>
    public class MailMerge
    {
        /// <summary>
        /// This type or member is provided for the purpose of adjusting a wrapped object. Changes to this member are not supported, and any code that relies on this member will need to be adjusted to handle changes to the API in future releases without any warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            // Returns the stored wrapped object itself rather than a new wrapper, so callers can
            // reach members this class does not expose. The Obsolete attribute makes each use from
            // other code a compiler warning.
            get => value;
        } 
        
        /// <summary>
        /// Target of every forwarded call in this class. It is internal and not readonly, so other
        /// code in the assembly can read or reassign it. Within this class only the constructor
        /// assigns it.
        /// </summary>
        internal object value;
        

        /// <summary>
        /// Stores the argument without any check. A null argument is kept as is, and the first
        /// member used afterwards fails with NullReferenceException from this.value.GetType().
        /// Member names are bound only when each call runs, so passing an object that lacks those
        /// members also fails only at that later point.
        /// </summary>
        public MailMerge(object value)
        {
            this.value = value;
        }

        
        /// <summary>
        /// Every parameter, including Name, is typed object, so callers may pass any value the
        /// target accepts. The values reach the target unchanged.
        /// </summary>
        public void CreateDataSource([In][Optional][MarshalAs(UnmanagedType.Struct)] object Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WritePasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] object HeaderRecord, [In][Optional][MarshalAs(UnmanagedType.Struct)] object MSQuery, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SQLStatement, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SQLStatement1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Connection, [In][Optional][MarshalAs(UnmanagedType.Struct)] object LinkToSource)
        {
            // InvokeMember passes arguments by position, so this array order must match the
            // target's parameter order. Swapping two entries would compile and silently send, for
            // example, the write password where the document password is expected. The array has
            // nine entries for nine parameters.
            object[] array = new object[9]
            {
                Name,
                PasswordDocument,
                WritePasswordDocument,
                HeaderRecord,
                MSQuery,
                SQLStatement,
                SQLStatement1,
                Connection,
                LinkToSource
            };
            // Only TargetInvocationException is caught here. Other failures, such as a member name
            // the target does not have, reach the caller unchanged.
            try
            {
                // The member name is a string looked up at run time, so a misspelling still
                // compiles and fails only when this line runs. The method returns nothing, so the
                // result of InvokeMember is discarded.
                this.value.GetType().InvokeMember("CreateDataSource", System.Reflection.BindingFlags.InvokeMethod, null, this.value, array);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Reflection wraps any exception thrown inside the invoked member in
                // TargetInvocationException. Rethrowing the inner exception lets callers catch the
                // wrapped object's own exception type, as they would after a direct call.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Unlike CreateDataSource, Name is typed string here and has no Optional attribute, so
        /// callers must supply it.
        /// </summary>
        public void CreateHeaderSource([In][MarshalAs(UnmanagedType.Struct)] string Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WritePasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] object HeaderRecord)
        {
            // Four entries in declaration order: the name, the two passwords, then the header
            // record.
            object[] array = new object[4]
            {
                Name,
                PasswordDocument,
                WritePasswordDocument,
                HeaderRecord
            };
            try
            {
                this.value.GetType().InvokeMember("CreateHeaderSource", System.Reflection.BindingFlags.InvokeMethod, null, this.value, array);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Takes the same arguments as OpenDataSource without its last two, OpenExclusive and
        /// SubType. The name forwarded is OpenDataSource2000, so the target must expose a member
        /// with exactly that name.
        /// </summary>
        public void OpenDataSource2000([In][MarshalAs(UnmanagedType.Struct)] string Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ConfirmConversions, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] object LinkToSource, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToRecentFiles, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Revert, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WritePasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WritePasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Connection, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SQLStatement, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SQLStatement1)
        {
            // Fourteen entries. A call that sets only Name and ReadOnly still sends all fourteen:
            // ReadOnly lands at index 3, and the omitted optional parameters fill the other slots.
            object[] array = new object[14]
            {
                Name,
                Format,
                ConfirmConversions,
                ReadOnly,
                LinkToSource,
                AddToRecentFiles,
                PasswordDocument,
                PasswordTemplate,
                Revert,
                WritePasswordDocument,
                WritePasswordTemplate,
                Connection,
                SQLStatement,
                SQLStatement1
            };
            try
            {
                // Any value returned by the target is discarded because the method is void.
                this.value.GetType().InvokeMember("OpenDataSource2000", System.Reflection.BindingFlags.InvokeMethod, null, this.value, array);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Takes the arguments of OpenDataSource2000 without LinkToSource, Connection and the two
        /// SQL statements, leaving ten.
        /// </summary>
        public void OpenHeaderSource2000([In][MarshalAs(UnmanagedType.Struct)] string Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ConfirmConversions, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToRecentFiles, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Revert, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WritePasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WritePasswordTemplate)
        {
            // AddToRecentFiles sits at index 4, directly after ReadOnly, because this list has no
            // LinkToSource. Reusing the OpenDataSource2000 order here would shift every later
            // argument by one.
            object[] array = new object[10]
            {
                Name,
                Format,
                ConfirmConversions,
                ReadOnly,
                AddToRecentFiles,
                PasswordDocument,
                PasswordTemplate,
                Revert,
                WritePasswordDocument,
                WritePasswordTemplate
            };
            try
            {
                this.value.GetType().InvokeMember("OpenHeaderSource2000", System.Reflection.BindingFlags.InvokeMethod, null, this.value, array);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Forwards a single optional argument, Pause, as a one-element array.
        /// </summary>
        public void Execute([In][Optional][MarshalAs(UnmanagedType.Struct)] object Pause)
        {
            object[] array = new object[1]
            {
                Pause
            };
            try
            {
                this.value.GetType().InvokeMember("Execute", System.Reflection.BindingFlags.InvokeMethod, null, this.value, array);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Check and the three Edit methods below take no arguments. They pass null as the argument
        /// array, which InvokeMember treats as an empty argument list.
        /// </summary>
        public void Check()
        {
            try
            {
                // An exception from the target surfaces through the catch below, the same way it
                // does for the methods that take arguments.
                this.value.GetType().InvokeMember("Check", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void EditDataSource()
        {
            try
            {
                // Has the same no-argument pattern as Check; only the forwarded member name
                // differs.
                this.value.GetType().InvokeMember("EditDataSource", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void EditHeaderSource()
        {
            try
            {
                // Forwards EditHeaderSource with no arguments; nothing is returned.
                this.value.GetType().InvokeMember("EditHeaderSource", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void EditMainDocument()
        {
            try
            {
                // Forwards EditMainDocument with no arguments; nothing is returned.
                this.value.GetType().InvokeMember("EditMainDocument", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The string is forwarded unchanged in a one-element array; a null string is sent as a
        /// null entry.
        /// </summary>
        public void UseAddressBook([In][MarshalAs(UnmanagedType.Struct)] string Type)
        {
            object[] array = new object[1]
            {
                Type
            };
            try
            {
                this.value.GetType().InvokeMember("UseAddressBook", System.Reflection.BindingFlags.InvokeMethod, null, this.value, array);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The largest argument list in the class: the fourteen arguments of OpenDataSource2000
        /// followed by OpenExclusive and SubType.
        /// </summary>
        public void OpenDataSource([In][MarshalAs(UnmanagedType.Struct)] string Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ConfirmConversions, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] object LinkToSource, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToRecentFiles, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Revert, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WritePasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WritePasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Connection, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SQLStatement, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SQLStatement1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object OpenExclusive, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SubType)
        {
            // Sixteen entries. OpenExclusive is at index 14 and SubType at index 15, after
            // SQLStatement1, matching the parameter list.
            object[] array = new object[16]
            {
                Name,
                Format,
                ConfirmConversions,
                ReadOnly,
                LinkToSource,
                AddToRecentFiles,
                PasswordDocument,
                PasswordTemplate,
                Revert,
                WritePasswordDocument,
                WritePasswordTemplate,
                Connection,
                SQLStatement,
                SQLStatement1,
                OpenExclusive,
                SubType
            };
            try
            {
                this.value.GetType().InvokeMember("OpenDataSource", System.Reflection.BindingFlags.InvokeMethod, null, this.value, array);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Adds OpenExclusive after WritePasswordTemplate to the ten arguments of
        /// OpenHeaderSource2000, giving eleven.
        /// </summary>
        public void OpenHeaderSource([In][MarshalAs(UnmanagedType.Struct)] string Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ConfirmConversions, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToRecentFiles, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Revert, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WritePasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WritePasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] object OpenExclusive)
        {
            // OpenExclusive is the last entry, at index 10.
            object[] array = new object[11]
            {
                Name,
                Format,
                ConfirmConversions,
                ReadOnly,
                AddToRecentFiles,
                PasswordDocument,
                PasswordTemplate,
                Revert,
                WritePasswordDocument,
                WritePasswordTemplate,
                OpenExclusive
            };
            try
            {
                this.value.GetType().InvokeMember("OpenHeaderSource", System.Reflection.BindingFlags.InvokeMethod, null, this.value, array);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// InitialState is the only parameter without Optional, so callers must pass it even though
        /// it is typed object. The six step flags that follow may be omitted.
        /// </summary>
        public void ShowWizard([In][MarshalAs(UnmanagedType.Struct)] object InitialState, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ShowDocumentStep, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ShowTemplateStep, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ShowDataStep, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ShowWriteStep, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ShowPreviewStep, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ShowMergeStep)
        {
            // Seven entries: InitialState first, then the six step flags in declaration order.
            object[] array = new object[7]
            {
                InitialState,
                ShowDocumentStep,
                ShowTemplateStep,
                ShowDataStep,
                ShowWriteStep,
                ShowPreviewStep,
                ShowMergeStep
            };
            try
            {
                this.value.GetType().InvokeMember("ShowWizard", System.Reflection.BindingFlags.InvokeMethod, null, this.value, array);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Each read asks the target for its Application property and wraps the result in a new
        /// Application instance. Two reads therefore return different wrapper objects even when the
        /// underlying object is the same, so reference equality between them does not hold.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    // GetProperty with a null argument array reads the property without index
                    // arguments.
                    object val = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    // A null result stays null instead of being wrapped, so callers must check for
                    // null before using the returned wrapper.
                    return val is null ? null : new Application(val);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    // The unboxing cast to int requires the target to return a boxed Int32. Any
                    // other boxed type, even short or long, throws InvalidCastException, and a
                    // null result throws NullReferenceException.
                    return (int)this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned raw rather than wrapped in another class. The conditional below yields val in
        /// both branches, so the result is exactly what the target returned, null included.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return val is null ? null : val;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Enum values cross the boundary as plain ints. The getter unboxes to int and then casts
        /// to the enum, and the setter casts the enum back to int before sending.
        /// </summary>
        public WdMailMergeMainDocType MainDocumentType
        {
            get
            {
                try
                {
                    // The enum cast does not validate. If the target returns boxed 7 and the enum
                    // has no member with value 7, the result is still (WdMailMergeMainDocType)7.
                    return (WdMailMergeMainDocType)(int)this.value.GetType().InvokeMember("MainDocumentType", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Inside this accessor, value is the enum being assigned and this.value is the
                    // wrapped object. The enum is converted to int and boxed into the one-element
                    // array.
                    this.value.GetType().InvokeMember("MainDocumentType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
                    {
                        (int)value
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only: no setter is offered, so this class can only observe the state.
        /// </summary>
        public WdMailMergeState State
        {
            get
            {
                try
                {
                    // Uses the same unbox-then-cast as MainDocumentType, so a non-Int32 result
                    // throws before any enum conversion.
                    return (WdMailMergeState)(int)this.value.GetType().InvokeMember("State", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same int round trip as MainDocumentType. If the target rejects a value, that
        /// surfaces as the target's own exception through the catch.
        /// </summary>
        public WdMailMergeDestination Destination
        {
            get
            {
                try
                {
                    return (WdMailMergeDestination)(int)this.value.GetType().InvokeMember("Destination", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the int form of the enum, not the enum itself, in the one-element
                    // argument array.
                    this.value.GetType().InvokeMember("Destination", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
                    {
                        (int)value
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Like Application, this wraps a non-null result in a new MailMergeDataSource on every
        /// read and returns null for a null result.
        /// </summary>
        public MailMergeDataSource DataSource
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember("DataSource", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return val is null ? null : new MailMergeDataSource(val);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Wraps a non-null result in a new MailMergeFields on every read; a null result is
        /// returned as null.
        /// </summary>
        public MailMergeFields Fields
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember("Fields", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return val is null ? null : new MailMergeFields(val);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Exposed as a plain int rather than a bool or enum, so the raw number passes through
        /// unchanged in both directions. The getter still requires a boxed Int32 from the target.
        /// </summary>
        public int ViewMailMergeFieldCodes
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("ViewMailMergeFieldCodes", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ViewMailMergeFieldCodes", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
                    {
                        value
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Bool getters unbox with (bool), so the target must return a boxed Boolean. A boxed
        /// integer would throw InvalidCastException here rather than being converted.
        /// </summary>
        public bool SuppressBlankLines
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("SuppressBlankLines", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // The bool is boxed into the array as is; no conversion is applied before
                    // sending.
                    this.value.GetType().InvokeMember("SuppressBlankLines", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
                    {
                        value
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same bool pattern as SuppressBlankLines for both reading and writing.
        /// </summary>
        public bool MailAsAttachment
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("MailAsAttachment", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("MailAsAttachment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
                    {
                        value
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// String getters return null for a null result and otherwise cast. A non-string result,
        /// such as a number, throws InvalidCastException rather than being converted with ToString.
        /// </summary>
        public string MailAddressFieldName
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember("MailAddressFieldName", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return val is null ? null : (string)val;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // A null string is forwarded as a null entry; whether that is accepted depends
                    // on the target.
                    this.value.GetType().InvokeMember("MailAddressFieldName", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
                    {
                        value
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same string pattern as MailAddressFieldName: null passes through in both
        /// directions, and any other non-string result throws on read.
        /// </summary>
        public string MailSubject
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember("MailSubject", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return val is null ? null : (string)val;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("MailSubject", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
                    {
                        value
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same bool round trip as the other flag properties: a boxed Boolean is required
        /// on read and the bool is sent unchanged on write.
        /// </summary>
        public bool HighlightMergeFields
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("HighlightMergeFields", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("HighlightMergeFields", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
                    {
                        value
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same int round trip as the other enum properties; an undefined number is still
        /// cast to WdMailMergeMailFormat without error.
        /// </summary>
        public WdMailMergeMailFormat MailFormat
        {
            get
            {
                try
                {
                    return (WdMailMergeMailFormat)(int)this.value.GetType().InvokeMember("MailFormat", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the enum as its int value, consistent with MainDocumentType and
                    // Destination.
                    this.value.GetType().InvokeMember("MailFormat", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
                    {
                        (int)value
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A string property read and written like MailSubject: null passes through, and a
        /// non-string result throws InvalidCastException.
        /// </summary>
        public string ShowSendToCustom
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember("ShowSendToCustom", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return val is null ? null : (string)val;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowSendToCustom", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
                    {
                        value
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// A plain int like ViewMailMergeFieldCodes, with no enum conversion, so any number the
        /// target returns or accepts passes through unchanged.
        /// </summary>
        public int WizardState
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("WizardState", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // The int is boxed into the array before sending. A value the target refuses
                    // fails inside the target and reaches the caller as its inner exception.
                    this.value.GetType().InvokeMember("WizardState", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
                    {
                        value
                    });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
