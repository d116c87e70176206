// Stand-in for the ILRuntime interpreter's app domain (no package serves ILRuntime). The hot-update
// assembly is real .NET code here, so it is loaded with Assembly.Load and called by reflection;
// nothing is interpreted. The registrations that the generated bindings make are kept.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ILRuntime.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;
using Mono.Cecil.Cil;

namespace ILRuntime.Runtime.Enviorment
{
    public unsafe delegate StackObject* CLRRedirectionDelegate(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj);

    public delegate object CLRFieldGetterDelegate(ref object target);

    public delegate void CLRFieldSetterDelegate(ref object target, object value);

    /// <summary>A host object that stands for a script object.</summary>
    public interface CrossBindingAdaptorType
    {
        ILTypeInstance ILInstance { get; }
    }

    public class AppDomain
    {
        readonly List<Assembly> m_Assemblies = new List<Assembly>();

        /// <summary>Redirections registered by the bindings, by the host method they stand for.</summary>
        public Dictionary<MethodBase, CLRRedirectionDelegate> RedirectMap { get; } = new Dictionary<MethodBase, CLRRedirectionDelegate>();

        public Dictionary<FieldInfo, CLRFieldGetterDelegate> FieldGetterMap { get; } = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();

        public Dictionary<FieldInfo, CLRFieldSetterDelegate> FieldSetterMap { get; } = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();

        /// <summary>Loads a hot-update assembly (and its symbols, if given).</summary>
        public void LoadAssembly(Stream stream, Stream symbol, ISymbolReaderProvider symbolReader)
        {
            byte[] dll = ReadAll(stream);
            m_Assemblies.Add(symbol == null ? Assembly.Load(dll) : Assembly.Load(dll, ReadAll(symbol)));
        }

        /// <summary>Calls a method of a loaded type by name and returns its result.</summary>
        public object Invoke(string type, string method, object instance, params object[] p)
        {
            Type t = null;
            foreach (Assembly asm in m_Assemblies)
            {
                t = asm.GetType(type);
                if (t != null) break;
            }
            t = t ?? Type.GetType(type);
            if (t == null) throw new TypeLoadException("Cannot find type " + type);
            return MethodCaller.Invoke(t, method, instance, p ?? Array.Empty<object>());
        }

        public void RegisterCLRMethodRedirection(MethodBase mi, CLRRedirectionDelegate func)
        {
            if (mi != null) RedirectMap[mi] = func;
        }

        public void RegisterCLRFieldGetter(FieldInfo f, CLRFieldGetterDelegate getter)
        {
            if (f != null) FieldGetterMap[f] = getter;
        }

        public void RegisterCLRFieldSetter(FieldInfo f, CLRFieldSetterDelegate setter)
        {
            if (f != null) FieldSetterMap[f] = setter;
        }

        static byte[] ReadAll(Stream stream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
