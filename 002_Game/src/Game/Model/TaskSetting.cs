/*
 * Task config giving a task type, a target, an activity value and rewards.
 */
using System.Collections.Generic;

namespace Game.Model
{
	public class TaskSetting
	{
		public string Guid;
		public TaskType TaskType;
		public int Target;
		public int Activity;
		public List<AnyItem> Rewards;
	}
}
