/// <summary>
/// Two duration motors with empty Start and velocity hooks, so every movement comes from the base
/// duration stepping.
/// </summary>
public class ViGravityDurationMotor : ViDurationMotorInterface
{
    public override void Start()
    {

    }

    public override void _Update(int deltaTime, ViInt3 target)
    {

    }
}

public class ViGravityDurationMotor2 : ViDurationMotorInterface
{
    public override void Start()
    {
    }

	public override void _Update(int deltaTime, ViInt3 target) {
		
	}
}
