/*
 * Drives a timer with one single-shot node set for time 10. The timer is advanced by 9 and then by
 * 11, after which the node is detached and the timer ended.
 */
using System;

public class Demo_TimeNode
{
	public class Listener
	{
		public ViTimeNode1 _node = new ViTimeNode1();

		public void Func(ViTimeNodeInterface node)
		{
		}
	}

	public static void Test()
	{
		ViTimer timer = new ViTimer();

		Listener listener = new Listener();

		timer.Start(0, 10, 10, 10);

		// 更新到10, 设置为10后面
		{
			listener._node.SetTime(10);
			listener._node._SetDelegate(listener.Func);

			timer.Add(listener._node);
		}

		timer.Update(9);
		timer.Update(11);

		listener._node.Detach();
		timer.End();
	}
}
