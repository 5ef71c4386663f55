/*
 * Declares importer and wrapper-factory delegates for LitJson, an internal Condition enum, and a
 * struct that records a member, whether it is a field, and its type.
 */
using System;
using System.Reflection;
using LitJson;

namespace YouMe
{
    public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
    public delegate IJsonWrapper WrapperFactory();

    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }

    internal struct PropertyMetadata
    {
        public MemberInfo Info;
        public bool IsField;
        public Type Type;
    }
}
