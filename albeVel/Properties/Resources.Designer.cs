namespace albeVel.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("albeVel.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap close {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close"))); }
        }
        
        internal static System.Drawing.Bitmap Info {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Info"))); }
        }
        
        internal static System.Drawing.Bitmap loginbk {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loginbk"))); }
        }
        
        internal static System.Drawing.Bitmap mini {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mini"))); }
        }
        
        internal static System.Drawing.Bitmap Skin1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Skin1"))); }
        }
    }
}
