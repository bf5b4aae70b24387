using System;
using System.Collections.Concurrent;
using System.Threading;

/// <summary>
/// One background thread that runs the queued operations in order (the multi-threaded log
/// writers' file writes). DestroyInstance runs what is still queued, then ends the thread.
/// </summary>
public class BackgroundWorker : Singleton<BackgroundWorker>
{
    private BlockingCollection<Action> _operations;
    private Thread _thread;

    public override void Init()
    {
        _operations = new BlockingCollection<Action>();
        _thread = new Thread(Run);
        _thread.Name = "BackgroundWorker";
        _thread.IsBackground = true;
        _thread.Start();
    }

    public override void UnInit()
    {
        _operations.CompleteAdding();
        _thread.Join();
    }

    public void AddBackgroudOperation(Action operation)
    {
        _operations.Add(operation);
    }

    private void Run()
    {
        foreach (Action operation in _operations.GetConsumingEnumerable())
        {
            try
            {
                operation();
            }
            catch (Exception e)
            {
                // A failed write loses that write only; the log must not bring the game down.
                Console.Error.WriteLine("BackgroundWorker: " + e.Message);
            }
        }
    }
}
