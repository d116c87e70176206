/*
 * A task's progress counter measured against its target, with a flag for whether its reward was
 * taken.
 */
namespace Game.Model
{
    public class Task
    {
        public string Guid;
        public TaskType TaskType;
        public int Current;
        public int Target;
        public bool RewardGetted;

        /// <summary>
        /// Progress decides first: below Target is InProgress whatever RewardGetted says; once
        /// Current reaches Target, the flag picks Rewarded or Complete, so 5 of 5 unclaimed is
        /// Complete.
        /// </summary>
        public State GetState()
        {
            if (Current < Target)
            {
                return State.InProgress;
            }
            else
            {
                if (RewardGetted)
                {
                    return State.Rewarded;
                }
                else
                {
                    return State.Complete;
                }
            }
        }

        public enum State
        {
            InProgress,
            Complete,
            Rewarded,
        }
    }
}
