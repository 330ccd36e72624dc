namespace testgraphcontrol.Properties {
    /// <summary>
    /// Strongly typed accessor over the embedded resource set
    /// "testgraphcontrol.Properties.Resources". Each property below looks up one bitmap by a fixed
    /// key string, so renaming a resource key means changing the matching lookup string too.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        /// <summary>
        /// Created on first use and then reused for every lookup in this class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Stays null until Culture is set. A null culture makes ResourceManager use the current UI
        /// culture on each lookup.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // No lock is taken here. Concurrent first calls can each build a manager, and the
                // later assignment replaces the earlier one.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the root namespace plus the resource file path
                    // inside the assembly. Otherwise every lookup fails at run time with
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("testgraphcontrol.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // Setting this changes every property below, because each one passes resourceCulture
            // to GetObject.
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// The property name starts with an underscore because a C# identifier cannot begin with a
        /// digit. The lookup key on the next lines has no underscore.
        /// </summary>
        internal static System.Drawing.Bitmap _9686c536b1b639c3c5982f575ff7f1b0 {
            get {
                object obj = ResourceManager.GetObject("9686c536b1b639c3c5982f575ff7f1b0", resourceCulture);
                // GetObject returns null for an unknown key, and casting null gives null rather
                // than throwing. A resource of any other type makes this cast throw
                // InvalidCastException.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AI {
            get {
                object obj = ResourceManager.GetObject("AI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode1 {
            get {
                object obj = ResourceManager.GetObject("mode1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode10 {
            get {
                object obj = ResourceManager.GetObject("mode10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode11 {
            get {
                object obj = ResourceManager.GetObject("mode11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode12 {
            get {
                object obj = ResourceManager.GetObject("mode12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode13 {
            get {
                object obj = ResourceManager.GetObject("mode13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode14 {
            get {
                object obj = ResourceManager.GetObject("mode14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode17 {
            get {
                object obj = ResourceManager.GetObject("mode17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode18 {
            get {
                object obj = ResourceManager.GetObject("mode18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode19 {
            get {
                object obj = ResourceManager.GetObject("mode19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode2 {
            get {
                object obj = ResourceManager.GetObject("mode2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode20 {
            get {
                object obj = ResourceManager.GetObject("mode20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode21 {
            get {
                object obj = ResourceManager.GetObject("mode21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode22 {
            get {
                object obj = ResourceManager.GetObject("mode22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode23 {
            get {
                object obj = ResourceManager.GetObject("mode23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode24 {
            get {
                object obj = ResourceManager.GetObject("mode24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode25 {
            get {
                object obj = ResourceManager.GetObject("mode25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode26 {
            get {
                object obj = ResourceManager.GetObject("mode26", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode27 {
            get {
                object obj = ResourceManager.GetObject("mode27", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode28 {
            get {
                object obj = ResourceManager.GetObject("mode28", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode29 {
            get {
                object obj = ResourceManager.GetObject("mode29", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode3 {
            get {
                object obj = ResourceManager.GetObject("mode3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode30 {
            get {
                object obj = ResourceManager.GetObject("mode30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode33 {
            get {
                object obj = ResourceManager.GetObject("mode33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode34 {
            get {
                object obj = ResourceManager.GetObject("mode34", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode35 {
            get {
                object obj = ResourceManager.GetObject("mode35", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode4 {
            get {
                object obj = ResourceManager.GetObject("mode4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode5 {
            get {
                object obj = ResourceManager.GetObject("mode5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode6 {
            get {
                object obj = ResourceManager.GetObject("mode6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode7 {
            get {
                object obj = ResourceManager.GetObject("mode7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode8 {
            get {
                object obj = ResourceManager.GetObject("mode8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mode9 {
            get {
                object obj = ResourceManager.GetObject("mode9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OVERLOG {
            get {
                object obj = ResourceManager.GetObject("OVERLOG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
