// Stand-in for the XboxCtrlrInput plugin: the buttons that the game names; GUIController reads them from the stand-in Input.
namespace XboxCtrlrInput
{
    public enum XboxButton { A, B, X, Y }
}
