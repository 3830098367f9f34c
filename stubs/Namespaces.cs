// Stand-ins for the namespaces that the scripts import and never use; each holds one empty type
// so that the namespace exists in the assembly.
namespace UnityEngine.SceneManagement { internal static class Empty { } }
namespace UnityEngine.SocialPlatforms { internal static class Empty { } }
namespace GoogleMobileAds.Common { internal static class Empty { } }
