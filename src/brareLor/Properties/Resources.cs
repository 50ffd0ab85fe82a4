/*
 * Gives typed access to the assembly's embedded resources: one ResourceManager, created on first
 * read, serves every lookup.
 */
namespace brareLor.Properties {
    /// <summary>
    ///   The add-in's images, read from Properties/Resources.resx.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("brareLor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap refresh {
            get {
                // A name missing from the resources gives null, and an object of another type
                // makes the cast throw.
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("refresh")));
            }
        }
    }
}
