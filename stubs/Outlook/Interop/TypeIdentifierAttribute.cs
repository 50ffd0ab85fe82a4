// Part of the Outlook stand-in. On Windows the interop types carry the framework's
// TypeIdentifierAttribute, which makes them local "no-PIA" types: the compiler hides such types
// from every other assembly, and the runtime matches them to Outlook's by GUID. Here there is no
// Outlook and Mono has no type equivalence, so the in-memory Outlook (stubs/Outlook) and the tests
// must implement and name these very types from their own assemblies. Declared in the interop
// types' own namespace, this attribute is the one their [TypeIdentifier] marks bind to: the marks
// and their data stay as written, and the types become ordinary public interfaces and enums.
using System;

namespace Microsoft.Office.Interop.Outlook
{
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Delegate, Inherited = false)]
    public sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute()
        {
        }

        public TypeIdentifierAttribute(string scope, string identifier)
        {
            Scope = scope;
            Identifier = identifier;
        }

        public string Scope { get; private set; }

        public string Identifier { get; private set; }
    }
}
