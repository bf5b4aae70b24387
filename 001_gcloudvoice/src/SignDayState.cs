/// <summary>
/// State of one day of the login activity (LoginActivityProperty.StateList); 1 once its reward is
/// taken, as UIDailySignWindow reads it.
/// </summary>
public enum SignDayState
{
    IsReceived = 1,
}
