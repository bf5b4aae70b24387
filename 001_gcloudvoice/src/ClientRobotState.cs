/// <summary>
/// Defines named, weighted state records that compare equal by bitmask alone. It also defines a
/// holder that keeps added states in a ViPriorityValue seeded with State_OnLoginPre and treats its
/// Value as the current state. Adding or removing a state calls the optional delegate with the new
/// current state, but only when that state's mask differs from the one before the call.
/// </summary>
public struct ClientStateData
{
	public string sName;
	public int iWeight;
	public uint iMask;
	public ClientStateData(string name, int weight, uint mask)
	{
		sName = name;
		iWeight = weight;
		iMask = mask;
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	public override bool Equals(object obj)
	{
		if (obj==null) 
		{
			return false;
		}
		if (this.GetType() != obj.GetType())
		{
			return false;
		}
		
		// Equality goes through the == operator, which compares only iMask, so two values with the
		// same mask but different names or weights count as equal.
		return (ClientStateData)obj == this;
	}
	
	public static bool operator ==(ClientStateData a, ClientStateData b)
	{
		return a.iMask==b.iMask;
	}
	
	public static bool operator !=(ClientStateData a, ClientStateData b)
	{
		return !(a==b);
	}
}

public class ClientRobotState
{
	public delegate void OnStateChangeDelegate(ClientStateData kState);
	public OnStateChangeDelegate onStateChangeDelegate;

	ViPriorityValue<ClientStateData> _currentStates = new ViPriorityValue<ClientStateData>(ClientRobotStateManager.State_OnLoginPre);
	public ClientStateData AddState(ClientStateData kState)
	{
		ClientStateData _state = CurrentState();
		_currentStates.Add(kState.sName, kState.iWeight, kState);
		// The state is captured before the change and compared by mask afterwards, so a change
		// that leaves an equal-mask state current does not call the delegate.
		if (onStateChangeDelegate!=null && _state!=CurrentState())
		{
			onStateChangeDelegate(CurrentState());
		}
		return _currentStates.Value;
	}

	public ClientStateData DelState(ClientStateData kState)
	{
		ClientStateData _state = CurrentState();
		// States are removed by name only, so the weight and mask of the argument play no part
		// here.
		_currentStates.Del(kState.sName);
		if (onStateChangeDelegate!=null && _state!=CurrentState())
		{
			onStateChangeDelegate(CurrentState());
		}
		return _currentStates.Value;
	}

    //目前只支持单层状态
	public ClientStateData CurrentState()
	{
		return _currentStates.Value;
	}
}
