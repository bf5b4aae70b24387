/// <summary>
/// Shows either the login window or the create-player window: each Open method closes the other
/// window, and SetRoleName passes a name to the create-player window. CreateAllViewControllers must
/// have built both controllers before these methods are used.
/// </summary>
public class LoginViewControllerManager : ViewControllerManagerInterface
{
    private LoginViewController _loginController;
    private CreatePlayerViewController _createPlayerController;

    public void OpenLogin()
    {
        _createPlayerController.Close();
        _loginController.Open();
    }

    public void OpenCreatePlayer()
    {
        _createPlayerController.Open();
        _loginController.Close();
    }

    public void SetRoleName(string name)
    {
        _createPlayerController.SetRoleName(name);
    }

    protected override void CreateAllViewControllers()
    {
        // Create
        _loginController = this.CreateViewController<LoginViewController>(-1);
        _createPlayerController = this.CreateViewController<CreatePlayerViewController>(-1);
    }
}
