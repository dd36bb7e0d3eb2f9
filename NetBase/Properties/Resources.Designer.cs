namespace NetBase.Properties {
    using System;
    
    
    /// <summary>
    ///   NetBase's resources, looked up by name, as CFG.icon() reads them.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NetBase.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Icon NorsaDex {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("NorsaDex")));
            }
        }
    }
}
