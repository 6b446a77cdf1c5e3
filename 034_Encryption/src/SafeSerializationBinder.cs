/*
 * Limits which types a BinaryFormatter may resolve while reading, and LegacyEncryptionHelper
 * attaches it to its formatters when wrapping and unwrapping the JSON string.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

/// <summary>
/// Forces the BinaryFormatter to deserialize against a specific
/// assemblies and types. To do so, we need our own SerializationBinder
/// since our types/assemblies are encoded into the bit pattern
/// read by the BinaryFormatter
/// </summary>
sealed class SafeSerializationBinder : SerializationBinder
{
    public SafeSerializationBinder()
    {
    }

    public override Type BindToType(string assemblyName, string typeName)
    {
        // The check ignores case and the assembly name, so any type name other than "String"
        // throws before an assembly is loaded.
        if (typeName.ToLower() != nameof(String).ToLower())
            throw new SerializationException("Only string types can be serialized.");

        return Assembly.Load(assemblyName).GetType(typeName);
    }
}
