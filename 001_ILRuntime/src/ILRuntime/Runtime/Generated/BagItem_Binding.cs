/*
 * Lets interpreted scripts read and write eight fields of BagItem through static delegates instead
 * of reflection. Register looks each field up by name and hands the AppDomain a getter and a
 * setter for it. Each getter casts the boxed instance to BagItem and returns the field. Each
 * setter casts both the instance and the value, then assigns. Nothing is bound until Register is
 * called with an AppDomain.
 */
namespace ILRuntime.Runtime.Generated
{
    unsafe class BagItem_Binding
    {
        /// <summary>
        /// These getter and setter slots are declared for each field and left null; Register passes
        /// the method groups directly rather than storing them here.
        /// </summary>
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate haveDataGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate haveDataSetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate frameGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate frameSetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate rareGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate rareSetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate typeGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate typeSetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate iconGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate iconSetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate starsGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate starsSetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desNameGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desNameSetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desCountGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desCountSetter = null;


        /// <summary>
        /// Handles the eight fields in a fixed pattern: one GetField lookup, then a getter and a
        /// setter registered against that same FieldInfo.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means a field inherited from a base class of BagItem is not found,
            // while the access and static/instance flags together match the named field whatever
            // its visibility.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            // global:: selects the top-level BagItem rather than any same-named type reachable
            // from ILRuntime.Runtime.Generated.
            System.Type type = typeof(global::BagItem);

            // Names are matched case-sensitively; if a field is renamed on BagItem, GetField
            // returns null and that null is passed to both registration calls.
            field = type.GetField("HaveData", flag);
            app.RegisterCLRFieldGetter(field, get_HaveData_0);
            app.RegisterCLRFieldSetter(field, set_HaveData_0);
            field = type.GetField("Frame", flag);
            app.RegisterCLRFieldGetter(field, get_Frame_1);
            app.RegisterCLRFieldSetter(field, set_Frame_1);
            field = type.GetField("Rare", flag);
            app.RegisterCLRFieldGetter(field, get_Rare_2);
            app.RegisterCLRFieldSetter(field, set_Rare_2);
            field = type.GetField("Type", flag);
            app.RegisterCLRFieldGetter(field, get_Type_3);
            app.RegisterCLRFieldSetter(field, set_Type_3);
            field = type.GetField("Icon", flag);
            app.RegisterCLRFieldGetter(field, get_Icon_4);
            app.RegisterCLRFieldSetter(field, set_Icon_4);
            field = type.GetField("Stars", flag);
            app.RegisterCLRFieldGetter(field, get_Stars_5);
            app.RegisterCLRFieldSetter(field, set_Stars_5);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_6);
            app.RegisterCLRFieldSetter(field, set_DesName_6);
            field = type.GetField("DesCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount_7);
            app.RegisterCLRFieldSetter(field, set_DesCount_7);


        }



        /// <summary>
        /// HaveData is a bool, so it comes back boxed as object; o is only read, never reassigned,
        /// in every accessor here.
        /// </summary>
        static object get_HaveData_0(ref object o)
        {
            return ((global::BagItem)o).HaveData;
        }
        /// <summary>
        /// This is an unboxing cast: v must be a boxed bool, so null or a boxed value of another
        /// type such as an int throws instead of converting.
        /// </summary>
        static void set_HaveData_0(ref object o, object v)
        {
            ((global::BagItem)o).HaveData = (System.Boolean)v;
        }
        static object get_Frame_1(ref object o)
        {
            return ((global::BagItem)o).Frame;
        }
        /// <summary>
        /// A null v is a valid reference cast and clears Frame; a non-null v that is not an Image
        /// throws InvalidCastException. The same holds for the other Image and Text setters.
        /// </summary>
        static void set_Frame_1(ref object o, object v)
        {
            ((global::BagItem)o).Frame = (UnityEngine.UI.Image)v;
        }
        static object get_Rare_2(ref object o)
        {
            return ((global::BagItem)o).Rare;
        }
        static void set_Rare_2(ref object o, object v)
        {
            ((global::BagItem)o).Rare = (UnityEngine.UI.Image)v;
        }
        static object get_Type_3(ref object o)
        {
            return ((global::BagItem)o).Type;
        }
        static void set_Type_3(ref object o, object v)
        {
            ((global::BagItem)o).Type = (UnityEngine.UI.Image)v;
        }
        static object get_Icon_4(ref object o)
        {
            return ((global::BagItem)o).Icon;
        }
        static void set_Icon_4(ref object o, object v)
        {
            ((global::BagItem)o).Icon = (UnityEngine.UI.Image)v;
        }
        /// <summary>
        /// Returns the list itself, not a copy, so items that interpreted code adds or removes
        /// change BagItem's own Stars list.
        /// </summary>
        static object get_Stars_5(ref object o)
        {
            return ((global::BagItem)o).Stars;
        }
        /// <summary>
        /// Replaces the whole list reference; code still holding the old list no longer sees the
        /// field's contents.
        /// </summary>
        static void set_Stars_5(ref object o, object v)
        {
            ((global::BagItem)o).Stars = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static object get_DesName_6(ref object o)
        {
            return ((global::BagItem)o).DesName;
        }
        static void set_DesName_6(ref object o, object v)
        {
            ((global::BagItem)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_DesCount_7(ref object o)
        {
            return ((global::BagItem)o).DesCount;
        }
        static void set_DesCount_7(ref object o, object v)
        {
            ((global::BagItem)o).DesCount = (UnityEngine.UI.Text)v;
        }


    }
}
