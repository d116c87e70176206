using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

using UnityEngine;
namespace ILRuntime.Runtime.Generated
{
    unsafe class CameraMgr_Binding
    {
        static CLRRedirectionDelegate rw;
        static CLRRedirectionDelegate rx;
        static CLRFieldGetterDelegate ry;
        static CLRFieldSetterDelegate rz;
        static CLRFieldGetterDelegate sa;
        static CLRFieldSetterDelegate sb;


        /// <summary>
        /// The methods are bound by exact empty parameter lists, and the fields by name, using the
        /// same flag set as the other bindings.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags a = (BindingFlags)30;
            MethodBase b;
            FieldInfo c;
            Type[] e;
            Type f = typeof(CameraMgr);
            e = new Type[]{};
            b = f.GetMethod("MakeAdventureCameraToMainCamera", a, null, e, null);
            app.RegisterCLRMethodRedirection(b, MakeAdventureCameraToMainCamera_0);
            e = new Type[] { };
            b = f.GetMethod("MakeMainCameraToMainCamera", a, null, e, null);
            app.RegisterCLRMethodRedirection(b, MakeMainCameraToMainCamera_1);
            c = f.GetField("Instance", a);
            app.RegisterCLRFieldGetter(c, get_Instance_0);
            app.RegisterCLRFieldSetter(c, set_Instance_0);
            c = f.GetField("AdventureCamera", a);
            app.RegisterCLRFieldGetter(c, get_AdventureCamera_1);
            app.RegisterCLRFieldSetter(c, set_AdventureCamera_1);


        }


        /// <summary>
        /// The CameraMgr instance occupies the only slot. The returned esp-1 pops it and pushes
        /// nothing, since the method is void.
        /// </summary>
        static StackObject* MakeAdventureCameraToMainCamera_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain a = __intp.AppDomain;
            StackObject* b;
            StackObject* c = ILIntepreter.Minus(__esp, 1);
            b = ILIntepreter.Minus(__esp, 1);
            CameraMgr d = (CameraMgr)typeof(CameraMgr).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            d.MakeAdventureCameraToMainCamera();
            return c;
        }

        static StackObject* MakeMainCameraToMainCamera_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain a = __intp.AppDomain;
            StackObject* b;
            StackObject* c = ILIntepreter.Minus(__esp, 1);
            b = ILIntepreter.Minus(__esp, 1);
            CameraMgr d = (CameraMgr)typeof(CameraMgr).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            d.MakeMainCameraToMainCamera();
            return c;
        }


        /// <summary>
        /// Instance is read as a static field, so the object passed by ref is ignored.
        /// </summary>
        static object get_Instance_0(ref object o)
        {
            return CameraMgr.Instance;
        }

        /// <summary>
        /// Assigning through this setter replaces the shared static instance for all callers, both
        /// native and script.
        /// </summary>
        static void set_Instance_0(ref object o, object v)
        {
            CameraMgr.Instance = (CameraMgr)v;
        }

        /// <summary>
        /// Unlike Instance, this is a per-object field, so o must be a CameraMgr.
        /// </summary>
        static object get_AdventureCamera_1(ref object o)
        {
            return ((CameraMgr)o).AdventureCamera;
        }

        static void set_AdventureCamera_1(ref object o, object v)
        {
            ((CameraMgr)o).AdventureCamera = (Camera)v;
        }
    }
}
