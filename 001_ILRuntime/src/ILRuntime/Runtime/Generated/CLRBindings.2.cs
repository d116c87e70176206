namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;
 
    /// <summary>
    /// Lets interpreted script code read and write MapMonster's public fields through direct
    /// delegates instead of reflection.
    /// </summary>
    internal class MapMonster_Binding
    {
        private static CLRFieldGetterDelegate s_GetTypeDelegate;
        private static CLRFieldSetterDelegate s_SetTypeDelegate;
        private static CLRFieldGetterDelegate s_GetShowIdDelegate;
        private static CLRFieldSetterDelegate s_SetShowIdDelegate;

        static object get_Type_0(ref object o)
        {
            return ((MapMonster)o).Type;
        }

        /// <summary>
        /// The value arrives boxed; a script passing anything other than a MonsterType fails with
        /// an invalid cast here.
        /// </summary>
        static void set_Type_0(ref object o, object v)
        {
            ((MapMonster)o).Type = (MonsterType)v;
        }

        static object get_ShowId_1(ref object o)
        {
            return ((MapMonster)o).ShowId;
        }

        static void set_ShowId_1(ref object o, object v)
        {
            ((MapMonster)o).ShowId = (string)v;
        }

        private static CLRFieldGetterDelegate s_GetIsNeedKillDelegate;
        private static CLRFieldSetterDelegate s_SetIsNeedKillDelegate;

        static object get_IsNeedKill_2(ref object o)
        {
            return ((MapMonster)o).IsNeedKill;
        }

        /// <summary>
        /// Unboxing to bool throws if the script stores a null or a non-bool value.
        /// </summary>
        static void set_IsNeedKill_2(ref object o, object v)
        {
            ((MapMonster)o).IsNeedKill = (bool)v;
        }


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means inherited fields are not found; a field moved to a base class
            // makes GetField return null here.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(MapMonster);
            // Field names are matched as plain strings, so renaming a field on MapMonster must be
            // mirrored here or registration gets a null field.
            field = type.GetField("Type", flag);
            app.RegisterCLRFieldGetter(field, get_Type_0);
            app.RegisterCLRFieldSetter(field, set_Type_0);
            field = type.GetField("ShowId", flag);
            app.RegisterCLRFieldGetter(field, get_ShowId_1);
            app.RegisterCLRFieldSetter(field, set_ShowId_1);
            field = type.GetField("IsNeedKill", flag);
            app.RegisterCLRFieldGetter(field, get_IsNeedKill_2);
            app.RegisterCLRFieldSetter(field, set_IsNeedKill_2);


        }
    }
    internal class MapNpc_Binding
    {
        private static CLRFieldGetterDelegate s_GetImageIdDelegate;
        private static CLRFieldSetterDelegate s_SetImageIdDelegate;
        private static CLRFieldGetterDelegate s_GetMapTaskEventDelegate;
        private static CLRFieldSetterDelegate s_SetMapTaskEventDelegate;

        static object get_ImageId_0(ref object o)
        {
            return ((MapNpc)o).ImageId;
        }

        static void set_ImageId_0(ref object o, object v)
        {
            ((MapNpc)o).ImageId = (string)v;
        }

        /// <summary>
        /// MapTaskEvent is returned boxed when it is a value type, so a script changing the
        /// returned object does not change the NPC.
        /// </summary>
        static object get_MapTaskEvent_1(ref object o)
        {
            return ((MapNpc)o).MapTaskEvent;
        }

        /// <summary>
        /// A null is accepted only if MapTaskEvent is a reference type; otherwise unboxing null
        /// throws.
        /// </summary>
        static void set_MapTaskEvent_1(ref object o, object v)
        {
            ((MapNpc)o).MapTaskEvent = (MapTaskEvent)v;
        }


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(MapNpc);
            field = type.GetField("ImageId", flag);
            app.RegisterCLRFieldGetter(field, get_ImageId_0);
            app.RegisterCLRFieldSetter(field, set_ImageId_0);
            field = type.GetField("MapTaskEvent", flag);
            app.RegisterCLRFieldGetter(field, get_MapTaskEvent_1);
            app.RegisterCLRFieldSetter(field, set_MapTaskEvent_1);


        }
    }
    internal class MapRandomEvent_Binding
    {
        private static CLRFieldGetterDelegate s_GetRandomEventIdDelegate;
        private static CLRFieldSetterDelegate s_SetRandomEventIdDelegate;

        static object get_RandomEventId_0(ref object o)
        {
            return ((MapRandomEvent)o).RandomEventId;
        }

        static void set_RandomEventId_0(ref object o, object v)
        {
            ((MapRandomEvent)o).RandomEventId = (string)v;
        }


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(MapRandomEvent);
            field = type.GetField("RandomEventId", flag);
            app.RegisterCLRFieldGetter(field, get_RandomEventId_0);
            app.RegisterCLRFieldSetter(field, set_RandomEventId_0);


        }
    }
    internal class MapSelectItem_Binding
    {
        private static CLRFieldGetterDelegate s_GetIconDelegate;
        private static CLRFieldSetterDelegate s_SetIconDelegate;
        private static CLRRedirectionDelegate s_ClearDelegate;

        static unsafe StackObject* Clear_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The return slot is the receiver's slot: Clear takes no arguments and returns void,
            // so the stack shrinks by exactly the one object pushed for "this".
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the interpreter's stack value back to the real MapSelectItem;
            // the cast throws if the script passed some other type.
            MapSelectItem instance_of_this_method = (MapSelectItem)typeof(MapSelectItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver slot is released before the call so the interpreter stack holds no
            // stale reference once Clear runs.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return __ret;
        }


        private static CLRFieldGetterDelegate s_GetDesCountDelegate;
        private static CLRFieldSetterDelegate s_SetDesCountDelegate;

        static object get_Icon_0(ref object o)
        {
            return ((MapSelectItem)o).Icon;
        }

        static void set_Icon_0(ref object o, object v)
        {
            ((MapSelectItem)o).Icon = (UnityEngine.UI.Image)v;
        }

        static object get_DesCount_1(ref object o)
        {
            return ((MapSelectItem)o).DesCount;
        }

        /// <summary>
        /// Assigning a Text that belongs to another object is not checked; the field simply points
        /// at it.
        /// </summary>
        static void set_DesCount_1(ref object o, object v)
        {
            ((MapSelectItem)o).DesCount = (UnityEngine.UI.Text)v;
        }


        /// <summary>
        /// Marked unsafe because the Clear redirection works on raw interpreter stack pointers.
        /// </summary>
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(MapSelectItem);
            // An empty argument array selects the parameterless Clear overload only; an overload
            // taking parameters is not redirected.
            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            // Calls to Clear from script code go through Clear_0 rather than interpreter
            // reflection.
            app.RegisterCLRMethodRedirection(method, Clear_0);
            field = type.GetField("Icon", flag);
            app.RegisterCLRFieldGetter(field, get_Icon_0);
            app.RegisterCLRFieldSetter(field, set_Icon_0);
            field = type.GetField("DesCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount_1);
            app.RegisterCLRFieldSetter(field, set_DesCount_1);


        }
    }
}
