// Stand-in for the Unity packages that the game only names in `using` lines (Cinemachine, SceneManagement, Audio, Networking, Addressables): one placeholder type per namespace so the usings compile.
namespace Cinemachine { internal static class Placeholder { } }
namespace UnityEngine.SceneManagement { internal static class Placeholder { } }
namespace UnityEngine.Audio { internal static class Placeholder { } }
namespace UnityEngine.Networking { internal static class Placeholder { } }
namespace UnityEngine.AddressableAssets { internal static class Placeholder { } }
namespace UnityEngine.ResourceManagement.AsyncOperations { internal static class Placeholder { } }
