/*
 * Adds a static Instance reference to the partial ShopView class.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public partial class ShopView : View
{
    public static ShopView Instance;
}
