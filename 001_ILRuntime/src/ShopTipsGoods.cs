/*
 * Tooltip widgets for a goods item: a name, an info text, and four image and count pairs matched
 * by their number suffix.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShopTipsGoods : MonoBehaviour
{
    public Text DesName;
    public Text DesInfo;
    public Image Image0;
    public Image Image1;
    public Image Image2;
    public Image Image3;
    public Text DesCount0;
    public Text DesCount1;
    public Text DesCount2;
    public Text DesCount3;


}
