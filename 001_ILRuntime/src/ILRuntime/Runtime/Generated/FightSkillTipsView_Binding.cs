/*
 * Connects interpreted code to the FightSkillTipsView class. Register looks up four parameterless
 * instance methods and twelve fields by reflection and registers each with the AppDomain. Later
 * calls from interpreted code go to a redirection stub, and field access goes to a getter or
 * setter pair, so reflection runs only once per member. Each method stub reads the target instance
 * from the interpreter's evaluation stack, frees that stack slot and then calls the real method.
 * The field accessors cast the boxed instance and value to their concrete types.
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
    unsafe partial class FightSkillTipsView_Binding
    {
        /// <summary>
        /// Must run before interpreted code touches these members; otherwise those calls fall back
        /// to the AppDomain's default handling.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(FightSkillTipsView);
            // An empty argument array makes GetMethod match only the overload of that name that
            // takes no parameters.
            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_0);
            args = new Type[]{};
            method = type.GetMethod("ClearPlayerItem", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ClearPlayerItem_3);
            args = new Type[]{};
            method = type.GetMethod("ClearEnemyItem", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ClearEnemyItem_4);
            args = new Type[]{};
            method = type.GetMethod("DoTestAni", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, DoTestAni_5);

            // P and E fields come in parallel sets (icon image, name text, slider, cure text,
            // damage text, slot list), and each gets its own getter and setter.
            field = type.GetField("ImageIconP", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIconP_0);
            app.RegisterCLRFieldSetter(field, set_ImageIconP_0);
            field = type.GetField("DesNameP", flag);
            app.RegisterCLRFieldGetter(field, get_DesNameP_1);
            app.RegisterCLRFieldSetter(field, set_DesNameP_1);
            field = type.GetField("SliderP", flag);
            app.RegisterCLRFieldGetter(field, get_SliderP_2);
            app.RegisterCLRFieldSetter(field, set_SliderP_2);
            field = type.GetField("ImageIconE", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIconE_3);
            app.RegisterCLRFieldSetter(field, set_ImageIconE_3);
            field = type.GetField("DesNameE", flag);
            app.RegisterCLRFieldGetter(field, get_DesNameE_4);
            app.RegisterCLRFieldSetter(field, set_DesNameE_4);
            field = type.GetField("SliderE", flag);
            app.RegisterCLRFieldGetter(field, get_SliderE_5);
            app.RegisterCLRFieldSetter(field, set_SliderE_5);
            field = type.GetField("DesCureP", flag);
            app.RegisterCLRFieldGetter(field, get_DesCureP_6);
            app.RegisterCLRFieldSetter(field, set_DesCureP_6);
            field = type.GetField("DesDamageP", flag);
            app.RegisterCLRFieldGetter(field, get_DesDamageP_7);
            app.RegisterCLRFieldSetter(field, set_DesDamageP_7);
            field = type.GetField("ItemP", flag);
            app.RegisterCLRFieldGetter(field, get_ItemP_8);
            app.RegisterCLRFieldSetter(field, set_ItemP_8);
            field = type.GetField("DesCureE", flag);
            app.RegisterCLRFieldGetter(field, get_DesCureE_9);
            app.RegisterCLRFieldSetter(field, set_DesCureE_9);
            field = type.GetField("DesDamageE", flag);
            app.RegisterCLRFieldGetter(field, get_DesDamageE_10);
            app.RegisterCLRFieldSetter(field, set_DesDamageE_10);
            field = type.GetField("ItemE", flag);
            app.RegisterCLRFieldGetter(field, get_ItemE_11);
            app.RegisterCLRFieldSetter(field, set_ItemE_11);


        }

        /// <summary>
        /// Redirection stub for Clear(). __esp points one past the top of the stack, so with no
        /// arguments the only value on the stack is the instance at __esp - 1.
        /// </summary>
        static StackObject* Clear_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The return slot is the same slot that held the instance; Clear returns void, so
            // handing this back pops the instance and pushes nothing.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the stored stack value to a CLR object before the cast, and a
            // value of the wrong type makes the cast throw.
            FightSkillTipsView instance_of_this_method = (FightSkillTipsView)typeof(FightSkillTipsView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance is already held in a local, so the slot can be released before the call
            // without losing the object.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            // Because the call is void, nothing is written into __ret before it is returned.
            return __ret;
        }

        /// <summary>
        /// Same stack handling as Clear_0: the instance is taken from __esp - 1, its slot is freed,
        /// and that slot is returned as the new top.
        /// </summary>
        static StackObject* ClearPlayerItem_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            FightSkillTipsView instance_of_this_method = (FightSkillTipsView)typeof(FightSkillTipsView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ClearPlayerItem();

            return __ret;
        }

        /// <summary>
        /// Follows the ClearPlayerItem_3 pattern and calls ClearEnemyItem on the popped instance.
        /// </summary>
        static StackObject* ClearEnemyItem_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            FightSkillTipsView instance_of_this_method = (FightSkillTipsView)typeof(FightSkillTipsView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ClearEnemyItem();

            return __ret;
        }

        /// <summary>
        /// Follows the same single-instance, void-return pattern for DoTestAni; no result is
        /// pushed.
        /// </summary>
        static StackObject* DoTestAni_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            FightSkillTipsView instance_of_this_method = (FightSkillTipsView)typeof(FightSkillTipsView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.DoTestAni();

            return __ret;
        }


        /// <summary>
        /// o holds the boxed FightSkillTipsView whose field is being read. A null or differently
        /// typed o fails at the cast before the field is read.
        /// </summary>
        static object get_ImageIconP_0(ref object o)
        {
            return ((FightSkillTipsView)o).ImageIconP;
        }

        /// <summary>
        /// v must be a UnityEngine.UI.Image or null, otherwise the cast throws; the other Image,
        /// Text and Slider setters follow the same rule for their own types.
        /// </summary>
        static void set_ImageIconP_0(ref object o, object v)
        {
            ((FightSkillTipsView)o).ImageIconP = (UnityEngine.UI.Image)v;
        }

        static object get_DesNameP_1(ref object o)
        {
            return ((FightSkillTipsView)o).DesNameP;
        }

        static void set_DesNameP_1(ref object o, object v)
        {
            ((FightSkillTipsView)o).DesNameP = (UnityEngine.UI.Text)v;
        }

        static object get_SliderP_2(ref object o)
        {
            return ((FightSkillTipsView)o).SliderP;
        }

        static void set_SliderP_2(ref object o, object v)
        {
            ((FightSkillTipsView)o).SliderP = (UnityEngine.UI.Slider)v;
        }

        static object get_ImageIconE_3(ref object o)
        {
            return ((FightSkillTipsView)o).ImageIconE;
        }

        static void set_ImageIconE_3(ref object o, object v)
        {
            ((FightSkillTipsView)o).ImageIconE = (UnityEngine.UI.Image)v;
        }

        static object get_DesNameE_4(ref object o)
        {
            return ((FightSkillTipsView)o).DesNameE;
        }

        static void set_DesNameE_4(ref object o, object v)
        {
            ((FightSkillTipsView)o).DesNameE = (UnityEngine.UI.Text)v;
        }

        static object get_SliderE_5(ref object o)
        {
            return ((FightSkillTipsView)o).SliderE;
        }

        static void set_SliderE_5(ref object o, object v)
        {
            ((FightSkillTipsView)o).SliderE = (UnityEngine.UI.Slider)v;
        }

        static object get_DesCureP_6(ref object o)
        {
            return ((FightSkillTipsView)o).DesCureP;
        }

        static void set_DesCureP_6(ref object o, object v)
        {
            ((FightSkillTipsView)o).DesCureP = (UnityEngine.UI.Text)v;
        }

        static object get_DesDamageP_7(ref object o)
        {
            return ((FightSkillTipsView)o).DesDamageP;
        }

        static void set_DesDamageP_7(ref object o, object v)
        {
            ((FightSkillTipsView)o).DesDamageP = (UnityEngine.UI.Text)v;
        }

        /// <summary>
        /// Returns the list reference itself, so interpreted code that edits it changes the view's
        /// list.
        /// </summary>
        static object get_ItemP_8(ref object o)
        {
            return ((FightSkillTipsView)o).ItemP;
        }

        /// <summary>
        /// Replaces the whole ItemP list; v must be a List&lt;UiSlot&gt; or null.
        /// </summary>
        static void set_ItemP_8(ref object o, object v)
        {
            ((FightSkillTipsView)o).ItemP = (System.Collections.Generic.List<UiSlot>)v;
        }

        static object get_DesCureE_9(ref object o)
        {
            return ((FightSkillTipsView)o).DesCureE;
        }

        static void set_DesCureE_9(ref object o, object v)
        {
            ((FightSkillTipsView)o).DesCureE = (UnityEngine.UI.Text)v;
        }

        static object get_DesDamageE_10(ref object o)
        {
            return ((FightSkillTipsView)o).DesDamageE;
        }

        static void set_DesDamageE_10(ref object o, object v)
        {
            ((FightSkillTipsView)o).DesDamageE = (UnityEngine.UI.Text)v;
        }

        static object get_ItemE_11(ref object o)
        {
            return ((FightSkillTipsView)o).ItemE;
        }

        /// <summary>
        /// Like set_ItemP_8, this assigns the list reference and does not copy its elements.
        /// </summary>
        static void set_ItemE_11(ref object o, object v)
        {
            ((FightSkillTipsView)o).ItemE = (System.Collections.Generic.List<UiSlot>)v;
        }
    }
}
