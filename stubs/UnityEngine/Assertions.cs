// Stand-in for the UnityEngine.Assertions namespace, which the game names in a using only.
namespace UnityEngine.Assertions
{
    public static class Assert
    {
    }
}
