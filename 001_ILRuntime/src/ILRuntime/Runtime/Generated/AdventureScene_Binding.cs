/*
 * Bridges the host AdventureScene type into the ILRuntime interpreter. Three instance methods are
 * redirected to stack-based wrappers, and two fields, one of them static, get accessor delegates.
 * Each wrapper reads its arguments from the top of the interpreter stack downward, last parameter
 * first and the instance last, frees each slot after reading it, then calls the real method.
 * GenerateMap returns a value, which is written back into the lowest slot the call used; the other
 * two wrappers return that slot with nothing pushed. Register has to run before scripts call these
 * members.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AdventureScene_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AdventureScene);
            // The type array selects the GenerateMap overload that takes a string and then an
            // AdSceneBg, in that order; an overload with the types swapped would not match.
            args = new Type[]{typeof(System.String), typeof(AdSceneBg)};
            method = type.GetMethod("GenerateMap", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GenerateMap_0);
            args = new Type[]{};
            method = type.GetMethod("EscAdvantureGame", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, EscAdvantureGame_1);
            args = new Type[]{};
            method = type.GetMethod("InitAdvantureGame", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitAdvantureGame_2);

            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, get_Instance_0);
            app.RegisterCLRFieldSetter(field, set_Instance_0);
            field = type.GetField("CurScene", flag);
            app.RegisterCLRFieldGetter(field, get_CurScene_1);
            app.RegisterCLRFieldSetter(field, set_CurScene_1);
        }


        /// <summary>
        /// The call uses three slots: this at __esp - 3, the string at __esp - 2 and the AdSceneBg
        /// at __esp - 1. ret is the lowest of these, so after the push the result sits where the
        /// instance was, and the stack has shrunk by two.
        /// </summary>
        static StackObject* GenerateMap_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ret = __esp - 3;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Because arguments are read in reverse declaration order, the top slot holds the
            // second parameter, dAdSceneBgAsset.
            AdSceneBg @dAdSceneBgAsset = (AdSceneBg)typeof(AdSceneBg).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @adventureAssetBgName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AdventureScene instance_of_this_method = (AdventureScene)typeof(AdventureScene).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GenerateMap(@adventureAssetBgName, @dAdSceneBgAsset);
            object obj_result_of_this_method = result_of_this_method;
            // If the result is a host-side adaptor around a script object, the wrapped ILInstance
            // is pushed instead, so script code gets its own object back and not the adaptor.
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Like InitAdvantureGame, this call takes only the instance, so ret = __esp - 1 and
        /// nothing is pushed back.
        /// </summary>
        static StackObject* EscAdvantureGame_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ret = __esp - 1;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AdventureScene instance_of_this_method = (AdventureScene)typeof(AdventureScene).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.EscAdvantureGame();

            return ret;
        }

        static StackObject* InitAdvantureGame_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ret = __esp - 1;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AdventureScene instance_of_this_method = (AdventureScene)typeof(AdventureScene).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.InitAdvantureGame();

            return ret;
        }


        /// <summary>
        /// Instance is static, so the getter and setter never read o; they read and write the one
        /// shared field.
        /// </summary>
        static object get_Instance_0(ref object o)
        {
            return AdventureScene.Instance;
        }

        static void set_Instance_0(ref object o, object v)
        {
            AdventureScene.Instance = (AdventureScene)v;
        }

        static object get_CurScene_1(ref object o)
        {
            return ((AdventureScene)o).CurScene;
        }

        /// <summary>
        /// The setter casts v to AdSceneBg, so a value of any other type throws instead of
        /// replacing CurScene.
        /// </summary>
        static void set_CurScene_1(ref object o, object v)
        {
            ((AdventureScene)o).CurScene = (AdSceneBg)v;
        }
    }
}
