/*
 * Holds a start time and a list of training entries, each a guid and a count; MaxQueueCount is the
 * constant five.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ILRuntime.LitJson;

namespace Game.Model
{
    public class HeroTraining
    {
        public string Guid;
        public int Count;

    }

    public class HeroTrainingQueue
    {
        public const int MaxQueueCount = 5; 
        public DateTime StartTime;
        public List<HeroTraining> Trainings = new List<HeroTraining>();

        /// <summary>
        /// Builds a new list of new HeroTraining entries, so changing counts or the list in the
        /// copy leaves the original untouched; StartTime is a DateTime value and copies directly.
        /// </summary>
        public HeroTrainingQueue DeepCopy()
        {
            List<HeroTraining> trainings = new List<HeroTraining>();
            foreach (HeroTraining training in Trainings)
            {
                trainings.Add(new HeroTraining(){
                    Count = training.Count,
                    Guid = training.Guid
                });
            }
            return new HeroTrainingQueue(){
                Trainings = trainings,
                StartTime = StartTime
            };
        }
    }
}
