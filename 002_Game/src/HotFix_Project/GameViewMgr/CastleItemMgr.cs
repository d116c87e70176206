/*
 * Holds a CastleItem view together with the hero config and data that callers assign to it.
 */
using DG.Tweening;
using Game;
using Game.Model;
using HotFix_Project.Network;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
	public class CastleItemMgr
	{
		public HeroDefine Config;

		public HeroData Data;

		public CastleItem Item { get; set; }

		public CastleItemMgr(CastleItem item)
		{
			Item = item;
		}
	}
}
