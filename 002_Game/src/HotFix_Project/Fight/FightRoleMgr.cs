/*
 * Drives one fighter's magic casts: at construction it binds the hero's animation events, and on
 * request it plays the magic animation and relays its hit and end events to per-cast callbacks and
 * to the listener lists held by AdRoleMgr. DoMagic chains an optional recovery cast before an
 * optional damage cast. Each cast highlights the caster and its targets with tinted tips, which
 * are hidden again when the cast's end event fires. Start a cast through UseMagic before its
 * events arrive, because those events invoke whatever callbacks were stored last.
 */
using System;
using System.Linq;
using DG.Tweening;
using HotFix_Project.Model.Middle;
using UnityEngine;

namespace HotFix_Project.Fight
{
	public class FightRoleMgr
	{
		public AdventureRoleMgr AdRoleMgr;
		public FightHero          U3DHero;

		private Action                   _magicHitCallBak;
		private Action                   _magicHitEndCallBak;
		private Game.Model.RoleMagicDefine CurUseRoleMagicDefine;

		/// <summary>
		/// Picks the team player with the highest Power, taking the first one on ties, and returns
		/// null when the team is empty.
		/// </summary>
		public FightHeroMgr BuffUser
		{
			get
			{
				var list = FightMainMgr.Instance.TeamPlayers;
				if (list.Count > 0)
				{
					var maxMag = list.Max(p => p.FightHeroData.Power);
					return list.FirstOrDefault(p => p.FightHeroData.Power == maxMag);
				}

				return null;
			}
		}

		/// <summary>
		/// Resets the animator and routes its magic-hit and magic-end events to this instance, so
		/// they reach the callbacks that UseMagic stores.
		/// </summary>
		public FightRoleMgr(FightHero u3DHero, AdventureRoleMgr roleMgr)
		{
			U3DHero  = u3DHero;
			AdRoleMgr = roleMgr;
			
			U3DHero.FighterAni.ResetState();
			U3DHero.FighterAni.SetEvent();

			U3DHero.FighterAni.ActionMagicHit = OnMagicHit;
			U3DHero.FighterAni.ActionEndMagic = OnEndMagic;
		}

		public void OnFightStart()
		{
			foreach (var evt in AdRoleMgr.OnStartFight)
			{
				evt?.Invoke();
			}
		}

		private void OnMagicHit()
		{
			_magicHitCallBak?.Invoke();

			foreach (var evt in AdRoleMgr.OnFightMagicHit)
			{
				evt?.Invoke(CurUseRoleMagicDefine);
			}
		}

		private void OnEndMagic()
		{
			_magicHitEndCallBak?.Invoke();
		}

		public void UseMagic(Game.Model.RoleMagicDefine config, Action hitAction, Action endAction)
		{
			CurUseRoleMagicDefine = config;

			_magicHitCallBak    = hitAction;
			_magicHitEndCallBak = endAction;

			// Plays "Magic" once on track 0 and queues a looping "Idle" after it, so the hero
			// returns to idle when the cast ends.
			U3DHero.FighterAni.SkeletonAnimation.state.SetAnimation(0, "Magic", false);
			U3DHero.FighterAni.SkeletonAnimation.state.AddAnimation(0, "Idle", true, 0);
			
			foreach (var evt in AdRoleMgr.OnFightMagicStart)
			{
				evt?.Invoke(CurUseRoleMagicDefine);
			}
		}
		
		/// <summary>
		/// Leaves CurUseRoleMagicDefine as it was, so OnFightMagicHit listeners receive the last
		/// stored config.
		/// </summary>
		public void UseMagic(Action hitAction, Action endAction)
		{
			_magicHitCallBak    = hitAction;
			_magicHitEndCallBak = endAction;

			U3DHero.FighterAni.SkeletonAnimation.state.SetAnimation(0, "Magic", false);
			U3DHero.FighterAni.SkeletonAnimation.state.AddAnimation(0, "Idle", true, 0);
		}

		public bool CheckCanUseRecoverMagic()
		{
			return false;
		}

		public bool CheckCanUseDamageMagic()
		{
			return false;
		}

		public void ShowMagicTip(bool show, int colorIndex = 3)
		{
			var tipAttacker = U3DHero.ObjChangeTip.GetComponent<SpriteRenderer>();
			// Returns early when the tip already has the requested visibility, so repeated calls
			// don't restart the fade.
			if (tipAttacker.gameObject.activeSelf == show)
			{
				return;
			}
			
			tipAttacker.gameObject.SetActiveWhenNeeded(show);
			if (!show)
			{
				return;
			}

			// Caps the index at 4; for example, 7 becomes 4.
			var dif   = Mathf.Min(colorIndex, 4);
			var color = U3dFightMgr.Instance.Colors[dif];
			
			// Starts from fully transparent and fades to the chosen colour over 0.12 seconds.
			tipAttacker.color = Color.clear;
			LeanTween.value(tipAttacker.gameObject, (c) => { tipAttacker.color = c; }, tipAttacker.color, color, 0.12f);
		}

		/// <summary>
		/// Runs a recovery cast first when allowed, then a damage cast when allowed; finish is
		/// called once on every path, after the last cast ends.
		/// </summary>
		public void DoMagic(Action finish)
		{
			if (CheckCanUseRecoverMagic())
			{
				//可以使用回复魔法
				DoRecoverMagic(() =>
				{
					//后续使用伤害魔法, 下一个魔法会检测是否能使用 , 不能使用直接finish即可
					if (CheckCanUseDamageMagic())
					{
						DoDamageMagic(() =>
						{
							finish?.Invoke();
						});
					}
					else
					{
						finish?.Invoke();
					}
				});
			}
			else
			{
				if (CheckCanUseDamageMagic())
				{
					//没有回复魔法可释放,则检测是否有伤害魔法可以释放
					DoDamageMagic(() =>
					{
						finish?.Invoke();
					});
				}
				else
				{
					finish?.Invoke();
				}
			}
		}

		/// <summary>
		/// Marks the caster with colour 3 and each team player with colour 2; the end callback
		/// clears all these tips before calling finish.
		/// </summary>
		private void DoRecoverMagic(Action finish)
		{
			ShowMagicTip(true, 3);
			foreach (var h in FightMainMgr.Instance.TeamPlayers)
			{
				h.ShowMagicTip(true, 2);
			}
			
			UseMagic(() =>
			{
				
			}, () =>
			{	
				ShowMagicTip(false, 3);
				foreach (var h in FightMainMgr.Instance.TeamPlayers)
				{
					h.ShowMagicTip(false, 3);
				}
				finish?.Invoke();
			});
		}

		/// <summary>
		/// Works like the recovery cast but marks each enemy with colour 1 instead of the team
		/// players.
		/// </summary>
		private void DoDamageMagic(Action finish)
		{
			ShowMagicTip(true, 3);
			foreach (var h in FightMainMgr.Instance.TeamEnemys)
			{
				h.ShowMagicTip(true, 1);
			}
			UseMagic(() =>
			{
				
			}, () =>
			{	
				ShowMagicTip(false, 3);
				foreach (var h in FightMainMgr.Instance.TeamEnemys)
				{
					h.ShowMagicTip(false, 3);
				}
				finish?.Invoke();
			});

		}
	}
}
