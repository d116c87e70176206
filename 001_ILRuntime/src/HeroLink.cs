/*
 * Marker on a cell's child that points to its FightHero; FightBlank.CurHero scans for it.
 */
using UnityEngine;

//*链接方块与角色
public class HeroLink : MonoBehaviour {
    public FightHero MyHero;
}
