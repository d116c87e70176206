/*
 * Exposes part of CameraMgr to interpreted code in two ways: two parameterless camera-switching
 * methods go through stack redirects, and the static Instance field and the instance field
 * AdventureCamera go through field accessors. Register wires each one up by exact name under the
 * same binding flags. The method redirects pop the CameraMgr instance, call through and return
 * without a result. The field accessors cast between object and the field types.
 */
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
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static is included in the flags so that the static Instance field can be found
            // alongside the instance members.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(CameraMgr);
            args = new Type[]{};
            method = type.GetMethod("MakeAdventureCameraToMainCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, MakeAdventureCameraToMainCamera_0);
            args = new Type[] { };
            method = type.GetMethod("MakeMainCameraToMainCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, MakeMainCameraToMainCamera_1);
            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, get_Instance_0);
            app.RegisterCLRFieldSetter(field, set_Instance_0);
            field = type.GetField("AdventureCamera", flag);
            app.RegisterCLRFieldGetter(field, get_AdventureCamera_1);
            app.RegisterCLRFieldSetter(field, set_AdventureCamera_1);


        }


        static StackObject* MakeAdventureCameraToMainCamera_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the instance slot is consumed, and returning esp-1 with nothing pushed pops it,
            // as fits a void method.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            CameraMgr instance_of_this_method = (CameraMgr)typeof(CameraMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.MakeAdventureCameraToMainCamera();
            return __ret;
        }

        static StackObject* MakeMainCameraToMainCamera_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            CameraMgr instance_of_this_method = (CameraMgr)typeof(CameraMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.MakeMainCameraToMainCamera();
            return __ret;
        }


        /// <summary>
        /// Instance is static, so o is ignored and the shared CameraMgr.Instance is returned
        /// whatever object is passed.
        /// </summary>
        static object get_Instance_0(ref object o)
        {
            return CameraMgr.Instance;
        }

        /// <summary>
        /// This also ignores o. Assigning here replaces the one static Instance seen by all
        /// callers, and a null v clears it.
        /// </summary>
        static void set_Instance_0(ref object o, object v)
        {
            CameraMgr.Instance = (CameraMgr)v;
        }

        /// <summary>
        /// Unlike Instance, this reads the field of the specific CameraMgr passed in o, so o must
        /// be a CameraMgr.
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
