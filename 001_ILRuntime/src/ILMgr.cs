using System;
using System.IO;
using ILRuntime.Runtime.Generated;
using Mono.Cecil.Pdb;

/// <summary>
/// Holds the ILRuntime domain that runs the hot-update code.
/// </summary>
public class ILMgr
{
    public ILRuntime.Runtime.Enviorment.AppDomain appdomain;

    /// <summary>
    /// Makes a new domain, then calls back.
    /// </summary>
    public void Init(Action onFinish)
    {
        appdomain = new ILRuntime.Runtime.Enviorment.AppDomain();
        onFinish?.Invoke();
    }

    /// <summary>
    /// Loads the dll (with its pdb when there is one) and registers the CLR bindings after it.
    /// </summary>
    public void LoadAssembly(byte[] dll, byte[] pdb)
    {
        using (var fs = new MemoryStream(dll))
        using (var p = pdb == null ? null : new MemoryStream(pdb))
        {
            appdomain.LoadAssembly(fs, p, new PdbReaderProvider());
        }
        CLRBindings.Initialize(appdomain);
    }
}
