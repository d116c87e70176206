// Part of the ILRuntime.LitJson stand-in (see JsonMapper.cs): marks a field or property that
// JsonMapper neither writes nor reads.
using System;

namespace ILRuntime.LitJson
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class JsonIgnore : Attribute
    {
    }
}
