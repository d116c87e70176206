/*
 * Queues hero-training commands and sends them one at a time from an update callback registered
 * with GameMgr.UpdateMgr. A pending update command goes before any check commands, and only the
 * newest update is kept, while checks go out in arrival order. The callback unregisters itself
 * once nothing is queued.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using HotFix_Project.Network.Cmd;
using Newtonsoft.Json;
using UnityEngine;
using Object = UnityEngine.Object;

namespace HotFix_Project.Network {
    public class TrainingCmdPool {
        /// <summary>
        /// Set while a command is in flight, so Excute returns early until that command's success
        /// or failure callback clears it.
        /// </summary>
        private bool _isSendingCmd;
        public HeroTrainingUpdateCmd UpdateCmd;
        public List<HeroTrainingCheckCmd> CheckCmd=new List<HeroTrainingCheckCmd>();
        /// <summary>
        /// Stops Excute from being registered twice, and is cleared when the queue empties.
        /// </summary>
        private bool isRunning;

        public void Enqueue(HeroTrainingUpdateCmd cmd)
        {
            // Overwrites any update command not yet sent.
            UpdateCmd = cmd;
            if (!isRunning)
            {
                GameMgr.UpdateMgr.AddUpdate(GameMgr.Instance.gameObject, 1, Excute);
                isRunning = true;
            }
        }
        
        public void Enqueue(HeroTrainingCheckCmd cmd)
        {
            CheckCmd.Add(cmd);
            if (!isRunning)
            {
                GameMgr.UpdateMgr.AddUpdate(GameMgr.Instance.gameObject, 1, Excute);
                isRunning = true;
            }
        }
        
        public void Excute()
        {
            if (_isSendingCmd)
            {
                return;
            }

            if (UpdateCmd != null)
            {
                var handler = UpdateCmd;
                // Cleared before sending, so an update enqueued during the request waits for a
                // later call.
                UpdateCmd = null;
                
                _isSendingCmd = true;
                handler.Excute(()=>
                {
                    _isSendingCmd = false;
                },()=>
                {
                    _isSendingCmd = false;
                });
            }
            else if (CheckCmd.Count > 0)
            {
                var command = CheckCmd[0];
                CheckCmd.RemoveAt(0);
                _isSendingCmd = true;
                command.Excute(()=>
                {
                    _isSendingCmd = false;
                },()=>
                {
                    _isSendingCmd = false;
                });
            }
            else
            {
                // Once unregistered, the next Enqueue registers Excute again.
                GameMgr.UpdateMgr.RemoveUpdate(GameMgr.Instance.gameObject, Excute);
                isRunning = false;
            }
        }
    }
}
