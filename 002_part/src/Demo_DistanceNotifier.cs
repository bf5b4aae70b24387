/// <summary>
/// Exercises ViDistNotifier with range 10 between two position providers. The static update list is
/// run once after setup, once with pb moved to x = 11 (outside the range) and once with pb at x = 9
/// (inside it).
/// </summary>
public class Demo_DistanceNotifier
{
	private class Listener
	{
		public void OnIn()
		{
		}
		public void OnOut()
		{
		}
	}

	public static void Test()
	{
		Listener listener = new Listener();

		ViSimpleProvider<ViVector3> pa = new ViSimpleProvider<ViVector3>();
		ViSimpleProvider<ViVector3> pb = new ViSimpleProvider<ViVector3>();

		pa.SetValue(new ViVector3(0, 0, 0));
		pa.SetValue(new ViVector3(0, 0, 0));

		ViDistNotifier notifier = new ViDistNotifier();

		notifier.SetRange(10);
		notifier.SetTarget(pa, pb);
		 notifier.AttachUpdate(listener.OnIn, listener.OnOut);

		ViDistNotifier.UpdateList();

		pb.SetValue(new ViVector3(11, 0, 0));
		ViDistNotifier.UpdateList();

		pb.SetValue(new ViVector3(9, 0, 0));
		ViDistNotifier.UpdateList();
	}

}
