/*
 * Runs the shop window in both normal and Pvp (arena) modes, and GameGloble.CurGameMode picks
 * which item list, network command and currency each operation uses. The Equip and Rune pages
 * filter the role's shop items by type, and the Other page lists configs that carry a Gain.
 * _itemDataGuid keeps the shown ids in slot order so that the click and press handlers can map a
 * slot index back to an item. A one-second tick shows the time left until the shop restocks and
 * asks the server once when it reaches zero. Buying or force-refreshing sends a request and
 * redraws through Refresh on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Game;
using Game.Model;
using Game.Request;
using Game.Respone;
using HotFix_Project.Const;
using HotFix_Project.Network;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
	public class ShopViewMgr : ViewMgrBase
	{
		public static ShopViewMgr Instance;

		public ShopView View;

		/// <summary>
		/// Set while a normal-shop restock check is in flight, so the per-second UpdateTime sends
		/// only one request; it is cleared on success or error.
		/// </summary>
		private bool _updating;

		/// <summary>
		/// The same guard for the arena shop check, kept apart so the two modes don't block each
		/// other.
		/// </summary>
		private bool _updatingInArena;

		/// <summary>
		/// Starts as Equip (0), and Open resets it to Equip on every opening.
		/// </summary>
		private Page _currentPage;

		/// <summary>
		/// Slot views taken from View.Items in order; the handlers index _itemDataGuid with the
		/// same slot index.
		/// </summary>
		private List<GoodsItem> _itemViews;

		/// <summary>
		/// Ids of the shown items in slot order, rebuilt by RefreshPages; it is null until the
		/// first page is built.
		/// </summary>
		private List<string> _itemDataGuid;

		public static void Init(ShopView view)
		{
			Instance = new ShopViewMgr(view);
		}

		public ShopViewMgr(ShopView view)
		{
			View = view;
			BaseView = view;
			EventTriggerListener.Get(View.BtnClose).onClick = Close;
			EventTriggerListener.Get(View.BtnRefresh).onClick = ImmediatelyRefresh;
			// The tab index casts straight to Page: 0 is Equip, 1 is Rune, 2 is Other.
			ViewHelper.AddClicks(View.Tabs, i =>
			{
				OnClickTab((Page)i);
			});
			_itemViews = View.Items.Select(r => r.GetComponent<GoodsItem>()).ToList();
			var btns = _itemViews.Select(r => r.BtnBuy).ToList();
			var allPanel = _itemViews.Select(r => r.gameObject).ToList();
			ViewHelper.AddClicks(btns, OnClickBuyItem);
			ViewHelper.AddPress(allPanel,OnPressBuyItem);

			// The currency labels update on these notifications without a full Refresh.
			GameMgr.NotificationCentre.AddObserver(View, "DiamondUpdate", UpdateDiamond);
			GameMgr.NotificationCentre.AddObserver(View, "CoinUpdate", UpdateCoin);

			// Ticks once per second to drive the restock countdown.
			GameMgr.UpdateMgr.AddUpdate(View.gameObject, 1.0f, UpdateTime);
		}

		private void ImmediatelyRefresh(GameObject obj)
		{
			// The balance is checked before sending, so a short balance stops here. Success
			// redraws everything through Refresh, and failures change nothing on screen.
			var cost = GetRefreshCost();
			if (GameGloble.Role.Diamond < cost)
			{
				TipsViewMgr.Instance.ShowFloatTips("钻石不足",2.4f);
				AudioController.Play("提示不足");
				return;
			}

			if (GameGloble.CurGameMode == GameMode.Pvp)
			{
				NetMgr.ShopArenaItemsForceUpdateCmd.Send(new ShopArenaItemsForceUpdateRequest(),
				                                         respone => { Refresh(); },
				                                         respone => { });
			}
			else
			{
				NetMgr.ShopItemsForceUpdateCmd.Send(new ShopItemsForceUpdateRequest(),
				                                    respone => { Refresh(); },
				                                    respone => { });
			}
		}

		/// <summary>
		/// Holding a slot shows its item details and releasing it hides them. The details come from
		/// the live shop item of the current mode, or from the shop config when no live item has
		/// that id, as on the Other page, whose ids are config ids.
		/// </summary>
		private void OnPressBuyItem(int index,GameObject go,bool isPress)
		{
			var id = _itemDataGuid[index];
			if (isPress)
			{
				AudioController.Play("select_fighthero");
				ItemInfo info = null;
				if (GameGloble.CurGameMode != GameMode.Pvp)
				{
					var item = GameGloble.Role.ShopItems.Find(r => r._id == id);
					info = item?.ToItemInfo();
				}
				else
				{
					var item = GameGloble.Role.ShopArenaItems.Find(r => r._id == id);
					info = item?.ToItemInfo();
				}

				if (info != null)
				{
					TipsViewMgr.Instance.ShowItemInfoPanel(info,go);
				}
				else
				{
					var config = GameGloble.ShopConfigs.Find(r => r.GuidId == id);
					TipsViewMgr.Instance.ShowItemInfoPanel(config,go);
				}
			}
			else
			{
				TipsViewMgr.Instance.HideItemInfoPanel();
			}
		}

		/// <summary>
		/// Shows the countdown for the active mode. At zero it sends one check request, and its
		/// flag blocks further sends and label updates until the reply or error arrives; success
		/// redraws with the new stock.
		/// </summary>
		private void UpdateTime()
		{
			if (GameGloble.CurGameMode != GameMode.Pvp)
			{
				if (_updating)
				{
					return;
				}

				var time = GameGloble.Role.ShopLastTimeInSecond();
				View.DesTime.text = GameHelper.SecondsToText(time);
				if (time <= 0)
				{
					_updating = true;
					NetMgr.CheckShopItemsCmd.Send(new CheckShopItemsRequest(),
					                              respone =>
					                              {
						                              Refresh();
						                              _updating = false;
					                              },
					                              error => { _updating = false; });
				}
			}
			else
			{
				if (_updatingInArena)
				{
					return;
				}

				var time = GameGloble.Role.ShopArenaLastTimeInSecond();
				View.DesTime.text = GameHelper.SecondsToText(time);
				if (time <= 0)
				{
					_updatingInArena = true;
					NetMgr.CheckArenaShopItemsCmd.Send(new CheckArenaShopItemsRequest(),
					                                   respone =>
					                                   {
						                                   Refresh();
						                                   _updatingInArena = false;
					                                   },
					                                   error => { _updatingInArena = false; });
				}
			}
		}

		/// <summary>
		/// Stores the page and redraws it. The tap sound is skipped while shop_open still plays, so
		/// opening the window, which reaches here through Refresh, doesn't layer both sounds.
		/// </summary>
		private void OnClickTab(Page index)
		{
			_currentPage = index;
			if (!AudioController.IsPlaying("shop_open"))
			{
				AudioController.Play("tap_tab");
			}
			RefreshPages();
		}

		/// <summary>
		/// Checks affordability before sending the buy request. Other-page items use the config
		/// Cost and CostType, and rmb items are refused here. Equip and rune items use the live
		/// item's Price.Count against Coin or Diamond, or against ArenaCoin in Pvp. A sold item or
		/// a short balance plays a sound, and a short balance also pulses the matching currency
		/// label, instead of sending.
		/// </summary>
		private void OnClickBuyItem(int index)
		{
			AudioController.Play("tap_button");
			// Ignores clicks made before any page is built or on slots past the current list.
			if (_itemDataGuid == null || _itemDataGuid.Count <= index)
			{
				return;
			}

			var buyGuid = _itemDataGuid[index];
			var shopConfigData = GameGloble.ShopConfigs.FirstOrDefault(p => p.GuidId == buyGuid);
			if (shopConfigData == null)
			{
				Debug.LogError($"shopviewmgr找不到对应的商品出售数据:{buyGuid}");
				return;
			}

			if (_currentPage == Page.Other)
			{
				var cost = shopConfigData.Cost;
				if (shopConfigData.CostType == "diamond" && cost > GameGloble.Role.Diamond)
				{
					AudioController.Play("提示不足");
					PanelAnimationMgr.DoPuch(View.DesDiamond.gameObject, 1.4f, 0.6f);
					return;
				}

				if (shopConfigData.CostType == "rmb")
				{
					AudioController.Play("提示不足");
					return;
				}
			}
			else
			{
				//检查是否足够购买
				var cost = 0;
				
				if (GameGloble.CurGameMode != GameMode.Pvp)
				{
					var item = GameGloble.Role.ShopItems.Find(p => p._id == buyGuid);
					if (item.Solded)
					{
						AudioController.Play("提示不足");
						return;
					}
					cost = item.Price.Count;
					switch (shopConfigData.CostType)
					{
						case "coin":
							if (cost > GameGloble.Role.Coin)
							{
								AudioController.Play("提示不足");
								PanelAnimationMgr.DoPuch(View.DesCoin.gameObject, 1.4f, 0.6f);
								return;
							}

							break;
						case "diamond":
							if (cost > GameGloble.Role.Diamond)
							{
								AudioController.Play("提示不足");
								PanelAnimationMgr.DoPuch(View.DesDiamond.gameObject, 1.4f, 0.6f);
								return;
							}

							break;
					}
				}
				else
				{
					//竞技场
					var item = GameGloble.Role.ShopArenaItems.Find(p => p._id == buyGuid);
					if (item.Solded)
					{
						AudioController.Play("提示不足");
						return;
					}
					cost = item.Price.Count;
					if (cost > GameGloble.Role.ArenaCoin)
					{
						AudioController.Play("提示不足");
						PanelAnimationMgr.DoPuch(View.DesCoin.gameObject, 1.4f, 0.6f);
						return;
					}
				}
			}

			
			if (GameGloble.CurGameMode != GameMode.Pvp)
			{
				var request = new BuyShopItemsRequest
				              {
					              ShopItemId = buyGuid
				              };
				NetMgr.BuyShopItemsCmd.Send(request,
				                            respone =>
				                            {
					                            Refresh();
					                            AudioController.Play("buy_goods");
					                            // Several gains open one rewards dialog; a single
					                            // gain shows the per-item reward tip, and no gains
					                            // show nothing.
					                            if (NetMgr.LastGain.Count > 1)
					                            {
						                            //显示弹框
						                            TipsViewMgr.Instance.ShowGetRewardsDialog(NetMgr.LastGain);
					                            }
					                            else
					                            {
						                            foreach (var item in NetMgr.LastGain)
						                            {
							                            TipsViewMgr.Instance.ShowGetRewards(item.IconName,
							                                                                item.DisplayName,
							                                                                item.DisplayCount);
						                            }
					                            }
				                            });
			}
			else
			{
				var request = new BuyArenaShopItemsRequest
				              {
					              ShopItemId = buyGuid
				              };
				NetMgr.BuyArenaShopItemsCmd.Send(request,
				                                 respone =>
				                                 {
					                                 Refresh();
					                                 AudioController.Play("buy_goods");
					                                 // The same reward display as the normal-shop branch.
					                                 if (NetMgr.LastGain.Count > 1)
					                                 {
						                                 //显示弹框
						                                 TipsViewMgr.Instance.ShowGetRewardsDialog(NetMgr.LastGain);
					                                 }
					                                 else
					                                 {
						                                 foreach (var item in NetMgr.LastGain)
						                                 {
							                                 TipsViewMgr.Instance.ShowGetRewards(item.IconName,
							                                                                     item.DisplayName,
							                                                                     item.DisplayCount);
						                                 }
					                                 }
				                                 });
			}
		}

		#region Page data&refresh

		/// <summary>
		/// In Pvp the arena items are copied into ShopItem objects, so both modes share the same
		/// filtering and RefreshItem.
		/// </summary>
		private void RefreshPages()
		{
			var list = GameGloble.Role.ShopItems;
			if (GameGloble.CurGameMode == GameMode.Pvp)
			{
				list = new List<ShopItem>();
				foreach (var item in GameGloble.Role.ShopArenaItems)
				{
					var shopItem = new ShopItem
					{
						Price = item.Price,
						Solded = item.Solded,
						_id = item._id,
						ObjectItem = item.ObjectItem,
						ValueItem = item.ValueItem,
					};
					list.Add(shopItem);
				}
			}

			switch (_currentPage)
			{
				case Page.Equip:
					var itemsFiltered = list.Where(r => r.ObjectItem != null && r.ObjectItem.Type == ObjectItemType.Equip).ToList();
					_itemDataGuid = itemsFiltered.Select(r => r._id).ToList();
					// Each id is looked up in ShopConfigs and unmatched ones are dropped; if any
					// id lacks a config the counts differ and the page is not redrawn.
					var configs = _itemDataGuid.Select(r => GameGloble.ShopConfigs.Find(rr => rr.GuidId == r)).Where(r=>r!=null).ToList();
					if (_itemDataGuid.Count != configs.Count)
					{
						Debug.LogError("数量不相等？？？");
						break;
					}
					ViewHelper.RefreshList(_itemViews, itemsFiltered, configs, RefreshItem);
					break;
				case Page.Rune:
					itemsFiltered = list.Where(r => r.ObjectItem != null && r.ObjectItem.Type == ObjectItemType.Rune).ToList();
					_itemDataGuid = itemsFiltered.Select(r => r._id).ToList();
					configs = _itemDataGuid.Select(r => GameGloble.ShopConfigs.Find(rr => rr.GuidId == r)).Where(r=>r!=null).ToList();
					if (_itemDataGuid.Count != configs.Count)
					{
						Debug.LogError("数量不相等？？？");
						break;
					}
					ViewHelper.RefreshList(_itemViews, itemsFiltered, configs, RefreshItem);
					break;
				case Page.Other:
					// Lists shop configs with a non-empty Gain directly, so the ids here are
					// config GuidIds rather than live shop item ids.
					var attributes = GameGloble.ShopConfigs.Where(r => !string.IsNullOrEmpty(r.Gain)).ToList();
					_itemDataGuid = attributes.Select(r => r.GuidId).ToList();
					ViewHelper.RefreshList(_itemViews, attributes, (goodsItemView, shopConfig) =>
					{
						//属性的显示

						var frameIcon = UIConst.GetFrameIcon("dizuo", shopConfig.MyRare.ToString());
						SetSold(goodsItemView, false);
						goodsItemView.DesCost.text = shopConfig.Cost.ToString();
						goodsItemView.DesName.text = shopConfig.Name;
						goodsItemView.FxStar.SetActiveWhenNeeded(false);
						ResMgr.Intance.SetSprite(goodsItemView.Frame, frameIcon);
						ResMgr.Intance.SetSprite(goodsItemView.Icon, shopConfig.ImageId);
						goodsItemView.Icon.SetNativeSize();
						ResMgr.Intance.SetSprite(goodsItemView.ImageType, shopConfig.CostType);
					}, true);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Toggles the sold marker and tints every child Image with the closed or the open color.
		/// </summary>
		private void SetSold(GoodsItem view, bool isSold)
		{
			view.ObjSell.SetActiveWhenNeeded(isSold);

			foreach (var frame in view.GetComponentsInChildren<Image>())
			{
				frame.color = isSold ? ViewConfig.CloseColor : ViewConfig.OpenColor;
			}
		}


		/// <summary>
		/// Takes the name, icon, rarity frame and price from the live item, and the cost icon and
		/// blue effect from the config; the blue effect shows at config rarity 3 or higher. Pvp
		/// slots show the arena coin icon whatever the config says.
		/// </summary>
		private void RefreshItem(GoodsItem view, ShopItem data,ShopDefine config)
		{
			var info = data.ToItemInfo();
			var frameIcon = UIConst.GetFrameIcon("dizuo", info.Rare.ToString());

			view.DesCost.text = data.Price.Count.ToString();
			view.DesName.text = info.DisplayName;
			SetSold(view, data.Solded);
			ResMgr.Intance.SetSprite(view.Frame, frameIcon);
			ResMgr.Intance.SetSprite(view.Icon, info.IconName);
			view.Icon.SetNativeSize();

			var icon = config.CostType;
			if ( GameGloble.CurGameMode == GameMode.Pvp)
			{
				icon = "arenaCoin";
			}
			ResMgr.Intance.SetSprite(view.ImageType, icon);
			view.FxStar.SetActiveWhenNeeded(true);
			if ((int)config.MyRare >= 3)
			{
				view.FxBlue.SetActiveWhenNeeded(true);
			}
			else
			{
				view.FxBlue.SetActiveWhenNeeded(false);
			}
		}

		#endregion

		#region Button & Other

		/// <summary>
		/// Updates the currency labels and the refresh button, then redraws the current page
		/// through OnClickTab.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			UpdateCoin();
			UpdateDiamond();
			UpdateRefreshDiamond();
			OnClickTab(_currentPage);
		}

		/// <summary>
		/// Hides the refresh button once today's refresh count of the open shop reaches the length
		/// of the cost table; a cost of 0 shows as free.
		/// </summary>
		void UpdateRefreshDiamond()
		{
			if (GameGloble.Data.GetGame().ShopRefreshCostDiamond.Count > GetRefreshTimes())
			{
				View.BtnRefresh.gameObject.SetActiveWhenNeeded(true);
				var cost = GetRefreshCost();
				View.DesRefreshCostDiamond.text = cost > 0 ? cost.ToString() : "<color=orange>免费</color>";
			}
			else
			{
				View.BtnRefresh.gameObject
				    .SetActiveWhenNeeded(false);
			}
		}

		/// <summary>
		/// Pvp uses its own refresh counter but the same cost table.
		/// </summary>
		private int GetRefreshCost()
		{
			return GameGloble.Data.GetGame().ShopRefreshCostDiamond[GetRefreshTimes()];
		}

		/// <summary>
		/// Index into ShopRefreshCostDiamond: after two refreshes today the next one costs entry 2,
		/// and once the count reaches the table length UpdateRefreshDiamond hides the button.
		/// </summary>
		private int GetRefreshTimes()
		{
			if (GameGloble.CurGameMode == GameMode.Pvp)
			{
				return GameGloble.Role.TodayShopArenaRefreshTimes;
			}
			return GameGloble.Role.TodayShopRefreshTimes;
		}

		void UpdateDiamond()
		{
			View.DesDiamond.text = GameGloble.Role.Diamond.ToString();
		}

		/// <summary>
		/// In Pvp the coin label shows ArenaCoin instead of Coin.
		/// </summary>
		void UpdateCoin()
		{
			View.DesCoin.text = GameGloble.Role.Coin.ToString();
			if (GameGloble.CurGameMode == GameMode.Pvp)
			{
				View.DesCoin.text = GameGloble.Role.ArenaCoin.ToString();
			}
		}

		/// <summary>
		/// Resets all tabs, selects Equip, redraws, and shows the countdown at once rather than
		/// waiting for the next tick. In Pvp the Other tab (index 2) is hidden and the currency
		/// icon switches to arena coin.
		/// </summary>
		public override void Open()
		{
			base.Open();
			AudioController.Play("shop_open");
			ResMgr.Intance.SetSprite(View.ImageCoin, "coin");
			foreach (var tab in View.Tabs)
			{
				tab.GetComponent<Toggle>().isOn = false;
				tab.gameObject.SetActiveWhenNeeded(true);
			}

			_currentPage = Page.Equip;
			View.Tabs[(int)_currentPage].GetComponent<Toggle>()
			    .isOn = true;

			Refresh();
			UpdateTime();

			if (GameGloble.CurGameMode == GameMode.Pvp)
			{
				View.Tabs[2].gameObject.SetActiveWhenNeeded(false);
				ResMgr.Intance.SetSprite(View.ImageCoin, "arenaCoin");
			}
		}

		/// <summary>
		/// Returns to the arena view, refreshed, in Pvp, and to the main view otherwise.
		/// </summary>
		public override void Close(GameObject go)
		{
			base.Close(go);
			if (GameGloble.CurGameMode == GameMode.Pvp)
			{
				ArenaViewMgr.Instance.Open();
				ArenaViewMgr.Instance.Refresh();
			}
			else
			{
				MainViewMgr.Instance.Open();
			}
		}

		#endregion

		/// <summary>
		/// The values match tab indexes in View.Tabs.
		/// </summary>
		private enum Page
		{
			Equip = 0,
			Rune = 1,
			Other = 2,
		}
	}
}
