// The help texts of the server profile form (FTPServers); values in App_GlobalResources/Help.resx.
namespace Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Help {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("Resources.Help", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                return resourceMan;
            }
        }

        internal static string AmazonAccessKeyID { get { return ResourceManager.GetString("AmazonAccessKeyID"); } }
        internal static string AmazonSecretAccessKeyID { get { return ResourceManager.GetString("AmazonSecretAccessKeyID"); } }
        internal static string BucketName { get { return ResourceManager.GetString("BucketName"); } }
    }
}
