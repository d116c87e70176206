/*
 * Connects the FightHeroInfo component to the ILRuntime interpreter by redirecting its
 * parameterless Show and Hide methods and by supplying getter and setter delegates for fourteen
 * public fields. Register has to be called on the AppDomain before interpreted code uses these
 * members. It finds each member by reflection and pairs it with one of the static stubs. The
 * method stubs pop the receiver from the interpreter stack and forward the call. The field stubs
 * cast the boxed receiver and value to their concrete types on every access.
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

namespace ILRuntime.Runtime.Generated
{
    unsafe class FightHeroInfo_Binding
    {
        /// <summary>
        /// Looks up each member by its exact name, so if a member is renamed or removed, reflection
        /// yields null for that binding.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // With DeclaredOnly, only members declared directly on FightHeroInfo match, and
            // anything it inherits is excluded from these lookups.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(FightHeroInfo);

            // An empty Type array picks the overload with no parameters.
            args = new Type[]{};
            method = type.GetMethod("Show", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Show_0);
            // A fresh empty array is assigned before the Hide lookup, and it again selects the
            // parameterless overload.
            args = new Type[]{};
            method = type.GetMethod("Hide", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Hide_1);

            // The field bindings follow the same pattern throughout: one FieldInfo lookup, then a
            // getter and a setter registered against it.
            field = type.GetField("ImagesBuff", flag);
            app.RegisterCLRFieldGetter(field, get_ImagesBuff_0);
            app.RegisterCLRFieldSetter(field, set_ImagesBuff_0);
            field = type.GetField("DesBuff", flag);
            app.RegisterCLRFieldGetter(field, get_DesBuff_1);
            app.RegisterCLRFieldSetter(field, set_DesBuff_1);
            field = type.GetField("DesHp", flag);
            app.RegisterCLRFieldGetter(field, get_DesHp_2);
            app.RegisterCLRFieldSetter(field, set_DesHp_2);
            field = type.GetField("DesAtk", flag);
            app.RegisterCLRFieldGetter(field, get_DesAtk_3);
            app.RegisterCLRFieldSetter(field, set_DesAtk_3);
            field = type.GetField("DesDef", flag);
            app.RegisterCLRFieldGetter(field, get_DesDef_4);
            app.RegisterCLRFieldSetter(field, set_DesDef_4);
            field = type.GetField("DesSpd", flag);
            app.RegisterCLRFieldGetter(field, get_DesSpd_5);
            app.RegisterCLRFieldSetter(field, set_DesSpd_5);
            field = type.GetField("DesMag", flag);
            app.RegisterCLRFieldGetter(field, get_DesMag_6);
            app.RegisterCLRFieldSetter(field, set_DesMag_6);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_7);
            app.RegisterCLRFieldSetter(field, set_DesName_7);
            field = type.GetField("DesCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount_8);
            app.RegisterCLRFieldSetter(field, set_DesCount_8);
            field = type.GetField("DesLv", flag);
            app.RegisterCLRFieldGetter(field, get_DesLv_9);
            app.RegisterCLRFieldSetter(field, set_DesLv_9);
            // The numeric suffix on each stub name only keeps the names distinct. The stubs
            // themselves cast to the field's declared type.
            field = type.GetField("SliderHp", flag);
            app.RegisterCLRFieldGetter(field, get_SliderHp_10);
            app.RegisterCLRFieldSetter(field, set_SliderHp_10);
            field = type.GetField("ImageIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIcon_11);
            app.RegisterCLRFieldSetter(field, set_ImageIcon_11);
            field = type.GetField("ImageCharacter", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCharacter_12);
            app.RegisterCLRFieldSetter(field, set_ImageCharacter_12);
            // BtnShowSkill is bound as a whole GameObject rather than as a UI component, so its
            // setter accepts any GameObject.
            field = type.GetField("BtnShowSkill", flag);
            app.RegisterCLRFieldGetter(field, get_BtnShowSkill_13);
            app.RegisterCLRFieldSetter(field, set_BtnShowSkill_13);

        }


        /// <summary>
        /// Redirection stub for Show, which takes no arguments, so the receiver occupies the single
        /// stack slot just below __esp.
        /// </summary>
        static StackObject* Show_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Show returns void, so the returned stack top is the receiver's slot itself. For
            // example, __esp at slot 8 gives slot 7, which drops the receiver and pushes no
            // result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The stack value is run through CheckCLRTypes for the FightHeroInfo type and then
            // cast, which throws if the value holds another type.
            FightHeroInfo instance_of_this_method = (FightHeroInfo)typeof(FightHeroInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freeing the slot before the call is safe for the call itself, because the receiver
            // is already held in the local variable.
            __intp.Free(ptr_of_this_method);

            // Any exception thrown by Show propagates out of the stub after the slot has already
            // been freed.
            instance_of_this_method.Show();

            return __ret;
        }

        /// <summary>
        /// Hide_1 mirrors Show_0 step for step, differing only in which method it calls on the
        /// receiver.
        /// </summary>
        static StackObject* Hide_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            FightHeroInfo instance_of_this_method = (FightHeroInfo)typeof(FightHeroInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Hide();

            return __ret;
        }


        /// <summary>
        /// Each getter unboxes nothing. It casts the receiver to FightHeroInfo and returns the
        /// field value typed as object.
        /// </summary>
        static object get_ImagesBuff_0(ref object o)
        {
            return ((FightHeroInfo)o).ImagesBuff;
        }

        /// <summary>
        /// The value must be a List of Image. Any other type throws InvalidCastException, while
        /// null clears the field.
        /// </summary>
        static void set_ImagesBuff_0(ref object o, object v)
        {
            ((FightHeroInfo)o).ImagesBuff = (System.Collections.Generic.List<UnityEngine.UI.Image>)v;
        }
        static object get_DesBuff_1(ref object o)
        {
            return ((FightHeroInfo)o).DesBuff;
        }

        /// <summary>
        /// DesBuff holds Text elements, not Image elements like ImagesBuff, so the two list setters
        /// are not interchangeable.
        /// </summary>
        static void set_DesBuff_1(ref object o, object v)
        {
            ((FightHeroInfo)o).DesBuff = (System.Collections.Generic.List<UnityEngine.UI.Text>)v;
        }
        static object get_DesHp_2(ref object o)
        {
            return ((FightHeroInfo)o).DesHp;
        }

        static void set_DesHp_2(ref object o, object v)
        {
            ((FightHeroInfo)o).DesHp = (UnityEngine.UI.Text)v;
        }
        static object get_DesAtk_3(ref object o)
        {
            return ((FightHeroInfo)o).DesAtk;
        }

        static void set_DesAtk_3(ref object o, object v)
        {
            ((FightHeroInfo)o).DesAtk = (UnityEngine.UI.Text)v;
        }
        static object get_DesDef_4(ref object o)
        {
            return ((FightHeroInfo)o).DesDef;
        }

        static void set_DesDef_4(ref object o, object v)
        {
            ((FightHeroInfo)o).DesDef = (UnityEngine.UI.Text)v;
        }
        static object get_DesSpd_5(ref object o)
        {
            return ((FightHeroInfo)o).DesSpd;
        }

        static void set_DesSpd_5(ref object o, object v)
        {
            ((FightHeroInfo)o).DesSpd = (UnityEngine.UI.Text)v;
        }
        static object get_DesMag_6(ref object o)
        {
            return ((FightHeroInfo)o).DesMag;
        }

        static void set_DesMag_6(ref object o, object v)
        {
            ((FightHeroInfo)o).DesMag = (UnityEngine.UI.Text)v;
        }
        static object get_DesName_7(ref object o)
        {
            return ((FightHeroInfo)o).DesName;
        }

        static void set_DesName_7(ref object o, object v)
        {
            ((FightHeroInfo)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_DesCount_8(ref object o)
        {
            return ((FightHeroInfo)o).DesCount;
        }

        static void set_DesCount_8(ref object o, object v)
        {
            ((FightHeroInfo)o).DesCount = (UnityEngine.UI.Text)v;
        }
        static object get_DesLv_9(ref object o)
        {
            return ((FightHeroInfo)o).DesLv;
        }

        static void set_DesLv_9(ref object o, object v)
        {
            ((FightHeroInfo)o).DesLv = (UnityEngine.UI.Text)v;
        }
        static object get_SliderHp_10(ref object o)
        {
            return ((FightHeroInfo)o).SliderHp;
        }

        /// <summary>
        /// SliderHp expects a Slider, unlike the neighbouring fields, which hold Text or Image
        /// values.
        /// </summary>
        static void set_SliderHp_10(ref object o, object v)
        {
            ((FightHeroInfo)o).SliderHp = (UnityEngine.UI.Slider)v;
        }
        static object get_ImageIcon_11(ref object o)
        {
            return ((FightHeroInfo)o).ImageIcon;
        }

        static void set_ImageIcon_11(ref object o, object v)
        {
            ((FightHeroInfo)o).ImageIcon = (UnityEngine.UI.Image)v;
        }
        static object get_ImageCharacter_12(ref object o)
        {
            return ((FightHeroInfo)o).ImageCharacter;
        }

        static void set_ImageCharacter_12(ref object o, object v)
        {
            ((FightHeroInfo)o).ImageCharacter = (UnityEngine.UI.Image)v;
        }
        static object get_BtnShowSkill_13(ref object o)
        {
            return ((FightHeroInfo)o).BtnShowSkill;
        }

        /// <summary>
        /// The cast requires a GameObject, so passing a component attached to one fails the cast.
        /// </summary>
        static void set_BtnShowSkill_13(ref object o, object v)
        {
            ((FightHeroInfo)o).BtnShowSkill = (UnityEngine.GameObject)v;
        }
    }
}
