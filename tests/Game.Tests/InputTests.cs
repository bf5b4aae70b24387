using System.IO;
using UnityEngine;
using Xunit;

public class InputTests : GameTest
{
    // The player's input lines reach the game from its start. A click on the debug console's button opens
    // its input part, and a line typed there is submitted through UIDebugWindow to CommandManager.
    [Fact]
    public void ALineTypedIntoTheDebugConsoleRunsItsCommand()
    {
        StartTestSupport.Login();
        PlayerInput input = new PlayerInput(new StringReader("click \"UI Root/UIDebugWindow/DebugButton\"\n"
            + "input \"UI Root/UIDebugWindow/Input\" frame 20\n"));
        TestSetup.Until(() => Application.targetFrameRate == 20, () => { input.Update(); PlayerLoop.Frame(1f / 30); });
        Assert.Equal("", GameObject.Find("UI Root/UIDebugWindow/Input").GetComponent<UIInput>().value);
    }
}
