/*
 * Lets interpreted scripts call SpriteGhost's GoGhostTrail and InitHero and read or write its
 * FlipX and IsStop fields without reflection on each call. Register looks each member up once by
 * name and signature and hands the app domain a static delegate. The method delegates pop their
 * arguments off the interpreter stack, call the real method and return the new stack top. The
 * field delegates just cast the boxed object. Register has to run before scripts use these
 * redirections.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class SpriteGhost_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members written on SpriteGhost itself, so an
            // inherited member with the same name is not matched; public and non-public instance
            // members are both found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
			FieldInfo field;
			System.Type[] args;
			Type type = typeof(SpriteGhost);
            // An empty argument array selects the overload of GoGhostTrail that takes no
            // parameters.
            args = new Type[]{};
            method = type.GetMethod("GoGhostTrail", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GoGhostTrail_0);

            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("InitHero", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitHero_1);

            field = type.GetField("FlipX", flag);
            app.RegisterCLRFieldGetter(field, get_FlipX_0);
            app.RegisterCLRFieldSetter(field, set_FlipX_0);

            field = type.GetField("IsStop", flag);
            app.RegisterCLRFieldGetter(field, get_IsStop_1);
            app.RegisterCLRFieldSetter(field, set_IsStop_1);


        }

        static StackObject* GoGhostTrail_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance is the only stack slot this call uses, so once it is freed the void
            // call leaves the stack top one slot lower, at esp minus 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            SpriteGhost instance_of_this_method = (SpriteGhost)typeof(SpriteGhost).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.GoGhostTrail();

            return __ret;
        }

        static StackObject* InitHero_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots were pushed, the instance first and heroName on top, so heroName is read
            // at esp minus 1 and the instance at esp minus 2, and after both are freed the stack
            // top falls to esp minus 2.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String heroName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            SpriteGhost instance_of_this_method = (SpriteGhost)typeof(SpriteGhost).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.InitHero(heroName);

            return __ret;
        }


        static object get_FlipX_0(ref object o)
        {
            return ((SpriteGhost)o).FlipX;
        }
        /// <summary>
        /// The setter unboxes the value, so anything other than a boxed bool, including null,
        /// throws instead of being written.
        /// </summary>
        static void set_FlipX_0(ref object o, object v)
        {
            ((SpriteGhost)o).FlipX = (System.Boolean)v;
        }

        static object get_IsStop_1(ref object o)
        {
            return ((SpriteGhost)o).IsStop;
        }
        static void set_IsStop_1(ref object o, object v)
        {
            ((SpriteGhost)o).IsStop = (System.Boolean)v;
        }

    }
}
